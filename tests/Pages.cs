// The host's part of the two pages: the objects that each scene ("GalleryPage", "GamePage") holds and that the
// game's scripts look up, with the fields that the scene would set. Scenes are not written; this stands for them.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the objects of both pages in code, by name, and hands the two builders to Host as its
/// scenes. Launch picks a fresh saved-data folder and Relaunch resets the game's static state,
/// registers GamePage and GalleryPage, applies optional prefs, loads a level and runs frames. Both
/// page builders go through Common, which resets the shared button slot counter and then calls back
/// into the page so it can add its own objects. Tests reach objects through Find and Get, and
/// DragPiece drives the pointer through Host to move a puzzle piece.
/// </summary>
static class Pages
{
    /// <summary>
    /// Saved-data folder of the current install; Launch sets it and Relaunch reuses it, so saved
    /// data carries over a restart.
    /// </summary>
    public static string DataDir;
    /// <summary>
    /// Counts the Button calls since the last Common call and picks each button's place on screen.
    /// </summary>
    static int slot;

    /// <summary>A fresh install: empty saved data, the game's static state as at launch, both scenes known.</summary>
    public static void Launch(string level, Action<string> setPrefs = null)
    {
        // Uses a new GUID folder under the temp path for each launch, so saved data from one test
        // never reaches another.
        DataDir = Path.Combine(Path.GetTempPath(), "puzzle-tests", Guid.NewGuid().ToString("N"));
        Relaunch(level, setPrefs);
    }

    /// <summary>The app starts again on the same saved data.</summary>
    public static void Relaunch(string level, Action<string> setPrefs = null)
    {
        Host.Reset(DataDir);
        // Static fields outlive scene loads and earlier tests in the same process, so they are put
        // back to launch values here; the assembly disables parallel tests, so this shared state
        // is only touched by one test at a time.
        PodesiScenu.SetPhoneImage = false;
        Postavi.teks = null;
        PodesiScenu.introScene = true;
        GalleryScene.Kupi = GalleryScene.Pobeda = GalleryScene.nextZakljucan = false;
        AD_tools.imaRewardVideo = AD_tools.odgledanVideo = false;
        AD_tools.pozivZaZvezdicu = true;
        AnimationSettings.pocniAnimacijuNaDole = AnimationSettings.pocniAnimacijuNaGore = AnimationSettings.pocniAnimacijuNaDoleObrnuto = false;
        Puzzle.madeMove = false;
        fb_.isInit = false;
        Facebook.FB.LoginCancelled = false;
        // The page builders must be registered before LoadLevel, which looks scenes up by these
        // names.
        Host.Scenes["GamePage"] = GamePage;
        Host.Scenes["GalleryPage"] = GalleryPage;
        // Runs before the level loads, so the prefs it writes are in place when the scene's
        // scripts start; it receives the level name.
        setPrefs?.Invoke(level);
        Host.LoadLevel(level);
        // Advances forty frames before returning, so a test begins after the scene's first updates
        // have run.
        Host.Frames(40);
    }

    public static GameObject Find(string name) => GameObject.Find(name);
    public static T Get<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();
    /// <summary>
    /// Turns a world point into screen coordinates through Host, for the pointer calls in
    /// DragPiece.
    /// </summary>
    public static Vector3 Screen(Vector3 world) => Host.ScreenPoint(world);

    /// <summary>
    /// Sets the x and y scale to size and keeps z at 1; attaching the parent after positioning
    /// leaves the given world position in place.
    /// </summary>
    public static GameObject Make(string name, GameObject parent, float x, float y, float z = 0, float size = 0.4f)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        go.transform.localScale = new Vector3(size, size, 1);
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>A tappable sprite in the next free place along the screen's edges, with sprite children.</summary>
    public static GameObject Button(string name, GameObject parent = null, params string[] children)
    {
        // Four columns along the edges and rows 0.5 apart going down; slot 0 lands at (-2.75,
        // 4.75) and slot 5 at (2.75, 4.25), and after 80 buttons the rows start again at the top.
        float x = new[] { -2.75f, 2.75f, -2.25f, 2.25f }[slot % 4], y = 4.75f - (slot / 4 % 20) * 0.5f;
        slot++;
        var go = Make(name, parent, x, y);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<BoxCollider>();
        // Children share the button's x and y, sit at z 0.5 and keep the default size.
        foreach (var c in children) Make(c, go, x, y, 0.5f).AddComponent<SpriteRenderer>();
        return go;
    }

    /// <summary>
    /// Parks each text at y -9, as with the other objects that only need to exist.
    /// </summary>
    static TextMesh Text(string name, GameObject parent = null) => Make(name, parent, 0, -9, 1).AddComponent<TextMesh>();

    /// <summary>
    /// Each sprite wraps its own 2 by 2 texture named by index plus firstName, so Sprites(20, 1)
    /// gives sprites named "1" to "20".
    /// </summary>
    public static Sprite[] Sprites(int count, int firstName = 0) => Enumerable.Range(0, count)
        .Select(i => { var t = new Texture2D(2, 2) { name = (i + firstName).ToString() }; return Sprite.Create(t, new Rect(0, 0, 2, 2), new Vector2(0.5f, 0.5f)); })
        .ToArray();

    /// <summary>
    /// Child name sets that several buttons share.
    /// </summary>
    static readonly string[] Setting = { "SettingDugmeLevo", "SettingDugmeDesno" };
    static readonly string[] Green = { "greenDesno", "greenCentar", "greenLevo" };
    static readonly string[] Wall = { "SetWall1", "SetWall2" };
    static readonly string[] Led = { "LED", "Slika" };

    /// <summary>What PodesiScenu and its partners look up in both scenes.</summary>
    static void Common(Action<GameObject> camera)
    {
        // Restarting at slot 0 gives every build, including a relaunch, the same button layout.
        slot = 0;

        var init = new GameObject("_init");
        init.AddComponent<DugmiciKomunikacija>();
        init.AddComponent<AD_tools>();
        var audio = new GameObject("AudioHolder");
        audio.AddComponent<AudioSource>();
        // Three music clips and one effect clip.
        Host.Add<AudioScript>(audio, a => { a.muzika = new[] { new AudioClip(), new AudioClip(), new AudioClip() }; a.efekti = new[] { new AudioClip() }; });
        new GameObject("GameObjectFB").AddComponent<fb_>();
        var language = new GameObject("Language");
        // Twenty-one texts named jezik0 to jezik20, plus one texture object with a mesh renderer.
        Host.Add<Jezici>(language, j => { j.Prevod = Enumerable.Range(0, 21).Select(i => Text("jezik" + i)).ToArray(); j.TexturePrevod = new[] { Make("TexturePrevod", null, 0, -9, 1) }; j.TexturePrevod[0].AddComponent<MeshRenderer>(); });
        // Kept so tests can reach this page's Jezici component directly.
        j0 = language.GetComponent<Jezici>();

        // Large background quad at z 5 whose collider starts disabled.
        var trans = Make("trans", null, 0, 0, 5, 10);
        trans.AddComponent<MeshRenderer>();
        trans.AddComponent<BoxCollider>().enabled = false;
        Make("Footer", null, 0, -6);
        Text("credit");
        Text("ExitText");
        var settings = Make("SettingsContainer", null, 0, 0, 0, 1);
        settings.AddComponent<AnimationSettings>();
        Button("MusicEffect", settings, "SettingDugmeLevo", "SettingDugmeDesno", "musicIcon");
        Button("SoundEffect", settings, "SettingDugmeLevo", "SettingDugmeDesno", "soundicon");
        Button("HelpOption", settings, Setting);
        Button("AboutOption", settings);
        Button("BackgroundOption", settings);
        Button("ShareOption", settings);
        Button("ProOption", settings, "SettingDugmeCentar", "SettingDugmeDesno", "SettingDugmeLevo");
        Button("PrivacyPolicy", settings, Setting);
        Button("PlayMusic2", settings);
        // NijeKupljeno is a child of SongData2 and its renderer starts hidden.
        Make("NijeKupljeno", Make("SongData2", null, 0, -9), 0, -9).AddComponent<SpriteRenderer>().enabled = false;
        Button("Jezik03").tag = "Jezik";
        Make("Kupi", Button("BackgroundBlock3"), 0, -9).AddComponent<SpriteRenderer>().enabled = false;
        // Ten objects checkBackNum1 to checkBackNum10, each with a backCheck child.
        for (int i = 1; i <= 10; i++) Make("backCheck", Make("checkBackNum" + i, null, 0, -9).AddComponent<SpriteRenderer>().gameObject, 0, -9).AddComponent<SpriteRenderer>();
        // Of these eleven buttons, only moreGames1 gets a child.
        foreach (var name in new[] { "settingsButton", "DugmeZaIzlaz", "aboutButton", "More", "MoreD", "googlePlay", "facebook", "googlePlus", "rate", "wizards", "moreGames1" })
            Button(name, null, name == "moreGames1" ? new[] { "moreGamesButton" } : new string[0]);
        foreach (var name in new[] { "backIkonica", "dialogZatvori", "SettingsPhoto", "MorePhoto", "ProPhoto" })
            Make(name, null, 0, -9).AddComponent<SpriteRenderer>();
        Make("pozadina1", null, 0, 0, 8, 10).AddComponent<MeshRenderer>();
        var exit = Make("EndObjectContainer", null, 0, 0, 0, 1);
        Button("yesButton", exit, Wall);
        Button("NoButton", exit, Wall);
        Button("SetWall", null, Wall);
        Button("Share", null, "blueDesno", "blueCentar", "blueLevo");
        Button("Pro");
        // Containers are placed at y 20, away from the buttons.
        foreach (var c in new[] { "AboutContainer", "HelpGamesContainer", "JukeBoxGamesContainer", "BackgroundGamesContainer", "ModeContainer", "CutContainer", "ProContainer", "GLContainer", "MRContainer", "GalleryPhotoContainer" })
            Make(c, null, 0, 20);

        var ghost = Make("pozadina", null, 0, 0, 2, 8);
        ghost.AddComponent<MeshRenderer>();
        // The callback fills PodesiScenu's fields: fifty sprites named 0 to 49, the pozadina
        // object made above and a CLOSE object.
        Host.Add<PodesiScenu>(new GameObject("SetSettings"), p =>
        {
            p.sprajtovi = Sprites(50);
            p.pozadina = ghost;
            p.CloseBTN = new GameObject("CLOSE");
            // Works only because the googlePlay button was created earlier in this method.
            p.googlePlay = Find("googlePlay");
        });
        // Camera at z -10, tagged MainCamera.
        var cam = Make("Main Camera", null, 0, 0, -10, 1);
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        camera(cam);
    }

    public static Jezici j0;

    public static void GamePage()
    {
        // The game page adds nothing beside the camera.
        Common(cam => { });
        var lc = new GameObject("empty_LevelControl");
        // Makes a four-vertex side prefab whose tip height is compared with shoulders at 0.1:
        // ravna ties at 0.1, udubljena is lower at 0.07 and ispupcena higher at 0.13.
        GameObject Side(string name, float tip)
        {
            var side = new GameObject(name);
            side.AddComponent<MeshFilter>().mesh = new Mesh { vertices = new[] { new Vector3(0, 0, 0), new Vector3(-0.1f, 0.1f, 0), new Vector3(0, tip, 0), new Vector3(0.1f, 0.1f, 0) } };
            return Host.MakePrefab(side);
        }
        // Piece template, tagged PuzzlePiece, turned into a prefab and handed to Puzzle as
        // komadic.
        var piece = new GameObject("komadic") { tag = "PuzzlePiece" };
        piece.AddComponent<MeshFilter>();
        piece.AddComponent<MeshRenderer>();
        piece.AddComponent<BoxCollider>();
        piece.AddComponent<PuzzlePiece>();
        piece.AddComponent<AudioSource>();
        Host.Add<CombineSides>(piece, c => { c.ravna = Side("ravna", 0.1f); c.udubljena = Side("udubljena", 0.07f); c.ispupcena = Side("ispupcena", 0.13f); });
        Host.MakePrefab(piece);
        // End screen with its GallerySetPhoto child, inactive until needed.
        var end = Make("ekranZaKraj", null, 0, 0, -5, 1);
        Make("GallerySetPhoto", end, 0, 1).AddComponent<SpriteRenderer>();
        end.SetActive(false);
        Make("slika_ispod", null, 0, 0, 3, 8).AddComponent<MeshRenderer>();
        var win = new GameObject("winSound").AddComponent<AudioSource>();
        // Puzzle lives on empty_LevelControl, the name DragPiece looks it up by.
        Host.Add<Puzzle>(lc, p =>
        {
            p.komadic = piece;
            p.pozadina2 = Make("pozadina2", null, 0, 0, 1, 8);
            p.slika_pozadina = Make("slika_pozadina", null, 0, 0, 2);
            p.winSound = win;
            p.ekranZaKraj = end;
        });
        // Six texts, prevod0 to prevod5.
        Host.Add<JeziciGame>(lc, j => j.Prevod = Enumerable.Range(0, 6).Select(i => Text("prevod" + i)).ToArray());
        // Left and right markers at x -3 and x 3.
        Make("LevoGranica", null, -3, 0);
        Make("DesnoGranica", null, 3, 0);
        Button("HomeOption");
        Button("RestartOption");
        // Its mesh collider starts disabled.
        Make("EndObjectBack", null, 0, -9).AddComponent<MeshCollider>().enabled = false;
        Button("btnHelp", null, Led);
        foreach (var name in new[] { "HintOption", "CornerOption", "EdgeOption" }) Button(name, null, Led);
        foreach (var name in new[] { "btnSave", "btnFace", "btnBack", "btnMoreGames" }) Button(name);
        Button("NextGame", null, Green);
        Pitalica();
    }

    /// <summary>The reward-video dialog, out of sight until it is asked for.</summary>
    static void Pitalica()
    {
        // Parked at y 150; its buttons sit at y 149 and 148, since Make takes world positions.
        var pitalica = Make("PitalicaVideo", null, 0, 150, 0, 1);
        foreach (var (name, y) in new[] { ("WatchButton", 149f), ("WatchButtonNew", 148f) })
        {
            var b = Make(name, pitalica, 0, y);
            b.AddComponent<BoxCollider>();
            foreach (var c in Green) Make(c, b, 0, y).AddComponent<SpriteRenderer>();
            Make("watchvideo1", b, 0, y).AddComponent<TextMesh>();
            Make("watchvideo2", b, 0, y).AddComponent<TextMesh>();
        }
    }

    public static void GalleryPage()
    {
        // Set inside the camera callback, which runs before Common returns, so both are ready when
        // GalleryScene is filled.
        GameObject start = null, down = null;
        Common(cam =>
        {
            down = Make("down", null, 0, 0, 0.5f, 1);
            down.transform.localScale = new Vector3(4.2f, 3.2f, 1);
            down.AddComponent<BoxCollider>();
            // An eight-column grid of 48 pictures with 0.5 spacing; slika9 starts row two at
            // (-1.75, 0.75) and slika48 ends at (1.75, -1.25).
            for (int i = 1; i <= 48; i++)
            {
                var s = Make("slika" + i, null, -1.75f + (i - 1) % 8 * 0.5f, 1.25f - (i - 1) / 8 * 0.5f, -1);
                s.AddComponent<SpriteRenderer>();
                s.AddComponent<BoxCollider>();
                Make("Presao", s, s.transform.position.x, s.transform.position.y).AddComponent<SpriteRenderer>();
                Make("Kupi", s, s.transform.position.x, s.transform.position.y).AddComponent<SpriteRenderer>();
                // Reparented under down only after its children exist; the world positions stay as
                // placed.
                s.transform.parent = down.transform;
            }
            start = Make("StartMenuChoose", null, 0, -3.2f, -3, 1);
            Make("slajder", start, -2.18f, -4.2f).AddComponent<BoxCollider>();
            Make("boja", start, 0, -9).AddComponent<SpriteRenderer>();
            Make("PuzzleModeNames", start, 0, -9).AddComponent<TextMesh>();
            // Its sprite's texture is named "1".
            Make("maskaZaIgru", start, 0, -9).AddComponent<SpriteRenderer>().sprite = Sprites(1, 1)[0];
            Make("checkClassic1", start, 0, -9).AddComponent<SpriteRenderer>();
            Make("checkElegant1", start, 0, -9).AddComponent<SpriteRenderer>();
            Make("PrevewSlike", start, 0, -9).AddComponent<MeshRenderer>();
            foreach (var (name, x) in new[] { ("FirstPlayButton", 0f), ("Oble", -1f), ("Ravne", 1f) })
            {
                var b = Make(name, start, x, -3.5f);
                b.AddComponent<BoxCollider>();
                foreach (var c in Green) Make(c, b, x, -3.5f).AddComponent<SpriteRenderer>();
            }
            // Deactivated after all its children are built.
            start.SetActive(false);
            var phone = Make("AndroidSlika", null, 0, -2.5f, -2);
            phone.AddComponent<MeshRenderer>();
            phone.AddComponent<BoxCollider>();
            phone.AddComponent<Postavi>();
            var play = new GameObject("playDugme");
            play.AddComponent<SpriteRenderer>();
            Pitalica();
            // Five line sprites named 0 to 4 and twenty masks named 1 to 20.
            Host.Add<PomeranjeStranice>(cam, p => { p.bojeLinija = Sprites(5); p.maskeZaSlike = Sprites(20, 1); });
        });
        // Added after Common returns, so Main Camera, playDugme and the 48 pictures already exist;
        // the list keeps slika1 to slika48 in order.
        Host.Add<GalleryScene>(Find("Main Camera"), g =>
        {
            g.startOptions = start;
            g.playDugme = Find("playDugme");
            g.zakljucaneSlike = Enumerable.Range(1, 48).Select(i => Find("slika" + i)).ToList();
        });
    }

    /// <summary>Presses on a piece, drags what the pointer caught by the given offset from that piece's solved place, and lets go.</summary>
    public static string DragPiece(string piece, Vector3 missBy)
    {
        var puzzle = Get<Puzzle>("empty_LevelControl");
        Vector3 from = Find(piece).transform.position;
        Host.Press(Screen(from));
        // Reads which piece Puzzle caught on the press.
        string caught = puzzle.clickedOn;
        // Moves the pointer by the offset that takes the caught piece to its dictionary place,
        // plus missBy; for example, caught at (1,0,0) with its place at (0,1,0) and a zero missBy,
        // the pointer goes from (1,0,0) to (0,1,0).
        Vector3 to = from + puzzle.dictionary[caught] - Find(caught).transform.position + missBy;
        // The drag passes through the midpoint before reaching the target.
        Host.MoveTo(Screen((from + to) * 0.5f));
        Host.MoveTo(Screen(to));
        Host.Release(Screen(to));
        return caught;
    }
}
