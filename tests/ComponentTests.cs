/*
 * Exercises single components in isolation rather than whole pages. Some tests build bare
 * GameObjects, attach one component through Host.Add and drive it with Host.Frames. Others launch
 * a page with Pages.Launch and call its event methods directly. Tests that start from bare objects
 * call Fresh first, so saved prefs and files from earlier tests do not leak in. Checks read back
 * PlayerPrefs values, texture and sprite names, transforms and the recorded AudioSource state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using S = PuzzleData.Strana;
using K = KupovinaSlika;

public class ComponentTests
{
    /// <summary>
    /// Gives each test a new GUID-named directory under the temp path for Host.Reset, so no test
    /// sees another's saved state.
    /// </summary>
    static void Fresh() => Host.Reset(Path.Combine(Path.GetTempPath(), "puzzle-tests", Guid.NewGuid().ToString("N")));
    /// <summary>
    /// Passes when the two points are closer than 1e-3 units, so float rounding in transforms and
    /// mesh bounds does not fail a check.
    /// </summary>
    static void Near(Vector3 e, Vector3 a) => Assert.True(Vector3.Distance(e, a) < 1e-3f, $"{e} != {a}");
    static TextMesh[] Texts(int n) => Enumerable.Range(0, n).Select(i => new GameObject("t" + i).AddComponent<TextMesh>()).ToArray();

    [Fact]
    public void LanguagesAreSavedAndShownAndPictureTextsSwapLater()
    {
        Fresh();
        // The 21 texts are handed to Jezici as Prevod; after saving language 1, entry 0 reads
        // "Non" and entry 20 reads "Restaurez achat".
        var t = Texts(21);
        var pic = new GameObject("pic").AddComponent<MeshRenderer>();
        var j = Host.Add<Jezici>(new GameObject("Language"), x => { x.Prevod = t; x.TexturePrevod = new[] { pic.gameObject }; });
        j.SnimiJezik(1);
        Assert.Equal((1, "Non", "Restaurez achat", "empty"), (PlayerPrefs.GetInt("Wjezik"), t[0].text, t[20].text, pic.material.mainTexture.name));
        // Writes the language pref directly, bypassing SnimiJezik, so UpdateJezika alone must pick
        // the change up.
        PlayerPrefs.SetInt("Wjezik", 19);
        j.UpdateJezika();
        // Every text is blank right after the update. The picture texture is still "empty" after
        // two frames and reads "2" only after two more, so its swap is delayed by several frames.
        Assert.All(t, x => Assert.Equal("", x.text));
        Host.Frames(2);
        Assert.Equal("empty", pic.material.mainTexture.name);
        Host.Frames(2);
        Assert.Equal("2", pic.material.mainTexture.name);

        var g = Texts(6);
        var jg = Host.Add<JeziciGame>(new GameObject("lc"), x => x.Prevod = g);
        jg.SnimiJezik(2);
        // JeziciGame writes the same "Wjezik" pref as Jezici and fills its own six texts from it.
        Assert.Equal((2, "Mehr Spiele", "Hintergrundbild"), (PlayerPrefs.GetInt("Wjezik"), g[1].text, g[5].text));
    }

    [Fact]
    public void KupovinaSlikaOpensTheFreeAndSavedPictures()
    {
        Fresh();
        // OtvoreneSlike is static on KupovinaSlika, so it is emptied first to keep earlier tests'
        // entries out of the expected list.
        K.OtvoreneSlike.Clear();
        PlayerPrefs.SetString("OTVORENE", "20; 31;;");
        K.Podesi();
        // Podesi puts pictures 1 to 10 first, then the saved entries. For the saved value "20;
        // 31;;", the spaces are trimmed and the empty parts are dropped, giving 1..10, 20, 31.
        Assert.Equal(Enumerable.Range(1, 10).Select(i => i.ToString()).Append("20").Append("31"), K.OtvoreneSlike);
        string After(Action a) { a(); return PlayerPrefs.GetString("OTVORENE"); }
        // Only the first "40" is appended. The repeat adds nothing, and "5" adds nothing because
        // it is already in the free range.
        Assert.Equal("20; 31;;40;", After(() => { K.OtvoriSliku("40"); K.OtvoriSliku("40"); K.OtvoriSliku("5"); }));
        Assert.True(K.SlikaOtvorena("40"));
        // OtvoriViseSlika leaves the pref equal to its argument alone. PovratakKupljenog then
        // leaves "11;12;15;", and PonistiSveKupovineSlika empties it.
        Assert.Equal(("7;8;", "11;12;15;", ""), (After(() => K.OtvoriViseSlika("7;8;")), After(K.PovratakKupljenog), After(K.PonistiSveKupovineSlika)));
    }

    [Fact]
    public void KreirajKomadicJoinsFourTurnedSidesAndMapsThePieceToItsCell()
    {
        Fresh();
        // Each side prefab has three fixed vertices, padded to n. So the joined mesh's vertex
        // count shows which prefab was used for each side.
        GameObject Side(int n) // n vertices tell the kinds apart
        {
            var s = new GameObject("side");
            var v = new[] { Vector3.zero, new Vector3(-1, 1, 0), new Vector3(1, 1, 0) }.Concat(Enumerable.Repeat(new Vector3(0, 0.5f, 0), n - 3));
            s.AddComponent<MeshFilter>().mesh = new Mesh { vertices = v.ToArray() };
            return Host.MakePrefab(s);
        }
        var piece = new GameObject("komadic");
        piece.AddComponent<MeshFilter>();
        piece.AddComponent<MeshRenderer>();
        Host.Add<CombineSides>(piece, x => { x.ravna = Side(3); x.udubljena = Side(4); x.ispupcena = Side(5); })
            .KreirajKomadic(S.ravno, S.ispupcenje, S.udubljenje, S.ravno, 4, 3, 1, 2);
        Mesh m = piece.GetComponent<MeshFilter>().mesh;
        // The argument order flat, bulge, dent, flat uses the 3-, 5-, 4- and 3-vertex prefabs in
        // that order, so 15 vertices total.
        Assert.Equal(3 + 5 + 4 + 3, m.vertices.Length);
        Near(Vector3.zero, m.bounds.center);
        // The joined mesh is centred on the origin and spans 20 by 20, whatever the small side
        // meshes measure.
        Near(new Vector3(20, 20, 0), m.bounds.size);
        // column 1 of 4, row 2 of 3 from the top
        float[] cell = { m.uv.Min(u => u.x), m.uv.Max(u => u.x), m.uv.Min(u => u.y), m.uv.Max(u => u.y) }, want = { 0.25f, 0.5f, 0, 1 / 3f };
        // For a 4-by-3 grid, column 1 covers u 0.25 to 0.5. Row 2 counted from the top is the
        // bottom row, so v covers 0 to 1/3. Each bound is compared to four decimals.
        for (int i = 0; i < 4; i++) Assert.Equal(want[i], cell[i], 4);
    }

    [Fact]
    public void MisBlinksTwiceThenRests()
    {
        Fresh();
        var r = new GameObject("mis").AddComponent<MeshRenderer>();
        r.gameObject.AddComponent<Mis>();
        // Samples the texture offset's x once per frame for 90 frames.
        var x = Enumerable.Range(0, 90).Select(_ => { Host.Frames(1); return r.material.mainTextureOffset.x; }).ToList();
        // Keeps only the values that differ from the previous sample, so the runs read 0, 0.5, 0,
        // 0.5. That is two blinks, and the offset then stays at 0.5 for the rest of the frames.
        Assert.Equal(new[] { 0f, 0.5f, 0f, 0.5f }, x.Where((v, i) => i == 0 || x[i - 1] != v));
    }

    [Fact]
    public void MButtonSquashesOnPressAndSpringsBack()
    {
        Fresh();
        var go = new GameObject("btn");
        // The starting scale is wider than it is tall, so the squash (1,1.1,1) and the restore
        // back to (1.1,1,1) are easy to tell apart.
        go.transform.localScale = new Vector3(1.1f, 1, 1);
        var b = new GardeRo.UI.mButton(go, 0.1f);
        void Run(int n) { for (int i = 0; i < n; i++) b.Animiranje(); }
        Host.Frames(1);
        b.btnDownAnim();
        Run(1);
        // After a single step the height is strictly between the start and target values, so the
        // squash is animated rather than applied at once.
        Assert.InRange(go.transform.localScale.y, 1.01f, 1.09f);
        Run(3);
        // Four steps in total reach the squashed shape; btnUpAnim then takes four steps back.
        Near(new Vector3(1, 1.1f, 1), go.transform.localScale);
        b.btnUpAnim();
        Run(4);
        Near(new Vector3(1.1f, 1, 1), go.transform.localScale);
    }

    [Fact]
    public void DodajLaysOutFiveCubesThatCanBeDraggedOut()
    {
        Fresh();
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        Pages.Make("Plane", null, 0, 0, 0, 6).AddComponent<MeshRenderer>();
        var box = Pages.Make("Contejner", null, 0, -2, 0, 1);
        box.AddComponent<Dodaj>();
        Host.Frames(1);
        var cubes = Enumerable.Range(0, 5).Select(i => GameObject.Find("Contejner/Obj" + i)).ToArray();
        // Dodaj places cube i at x = 2i - 2.5 on the container's y of -2. Cube 0 is at -2.5, cube
        // 1 at -0.5, and cube 4 at 5.5.
        for (int i = 0; i < 5; i++) Near(new Vector3(2 * i - 2.5f, -2, 0), cubes[i].transform.position);
        // The drag starts on cube 1 at (-0.5,-2) and ends at (1,3).
        Host.Drag(Host.ScreenPoint(new Vector3(-0.5f, -2, 0)), Host.ScreenPoint(new Vector3(1, 3, 0)));
        // Moving the pointer after the drag has ended must not move the cube again.
        Host.MoveTo(Host.ScreenPoint(Vector3.zero));
        Near(new Vector3(1, 3, 0), cubes[1].transform.position);
        // The dragged cube is detached from the container, while an undragged neighbour keeps it
        // as its parent.
        Assert.Equal((null, box.transform), (cubes[1].transform.parent, cubes[2].transform.parent));
    }

    [Fact]
    public void APieceLeavingTheTrayTakesThePuzzleScaleAndDropsItsRigidbody()
    {
        Pages.Launch("GamePage");
        var puzzle = Pages.Get<Puzzle>("empty_LevelControl");
        (puzzle.Sx, puzzle.Sy, puzzle.take) = (0.7f, 0.8f, true);
        var piece = Pages.Make("loose", null, -2.9f, 0, 1);
        piece.AddComponent<MeshRenderer>();
        piece.AddComponent<Rigidbody>();
        // OnTriggerExit is sent directly with the piece's collider, as if the piece had just left
        // the tray's trigger.
        new GameObject("tray").AddComponent<PovecajKomponentu>().SendMessage("OnTriggerExit", piece.AddComponent<BoxCollider>());
        Assert.Equal((false, true), (puzzle.take, Puzzle.madeMove));
        Near(new Vector3(0.7f, 0.8f, 1), piece.transform.localScale);
        // Starting at (-2.9,0,1), the piece ends at (-2.55,0.4,101): x moves by 0.35, y by 0.4 and
        // z by 100.
        Near(new Vector3(-2.55f, 0.4f, 101), piece.transform.position);
        Host.Frames(1);
        // The Rigidbody is still present on the same frame and gone after one frame, because Unity
        // defers Destroy to the end of the frame.
        Assert.Null(piece.GetComponent<Rigidbody>());
    }

    [Fact]
    public void GalleryAnimationEventsLockThePicturesAndSetTheirLayers()
    {
        Pages.Launch("GalleryPage");
        var pages = Pages.Get<PomeranjeStranice>("Main Camera");
        var provera = new GameObject("anim").AddComponent<Provera>();
        // Collects the colliders of the 48 gallery pictures and of the settings button, which the
        // animation start and end events switch together.
        var c = Enumerable.Range(1, 48).Select(i => "slika" + i).Append("settingsButton").Select(Pages.Get<BoxCollider>).ToList();
        // The begin event on Provera and the end event on PomeranjeStranice act on the same
        // colliders: one disables them all, the other enables them all.
        provera.CheckAnimationB();
        Assert.All(c, s => Assert.False(s.enabled));
        pages.CheckAnimationE();
        Assert.All(c, s => Assert.True(s.enabled));

        // broj is set to 2, so the layer methods look under the "down2" container built below.
        Pages.Get<GalleryScene>("Main Camera").broj = 2;
        SpriteRenderer Sprite(string name, GameObject parent) => Pages.Make(name, parent, 0, -9).AddComponent<SpriteRenderer>();
        var down = Pages.Make("down2", null, 0, -9);
        SpriteRenderer a = Sprite("slikaA1", down), kupi = Sprite("Kupi", a.gameObject), b = Sprite("slikaB1", down);
        // changeLayerA sets the slikaA pictures and their Kupi child to order 5. changeLayerB sets
        // only slikaB pictures, here to 7.
        provera.changeLayerA(5);
        pages.changeLayerB(7);
        Assert.Equal((5, 5, 7), (a.sortingOrder, kupi.sortingOrder, b.sortingOrder));
        pages.RenderLayerA(0);
        provera.RenderLayerB(0);
        Assert.Equal((false, false, false), (a.enabled, kupi.enabled, b.enabled));
    }

    [Fact]
    public void AudioScriptPlaysEffectsAndSwitchesSongsOnlyWithSoundOn()
    {
        // Nothing writes "Sound" before it is set to "ON" further down, so SetNewSong(1) must not
        // start playback.
        Fresh();
        var go = new GameObject("AudioHolder");
        var src = go.AddComponent<AudioSource>();
        AudioClip[] songs = { new(), new() }, effects = { new(), new() };
        var a = Host.Add<AudioScript>(go, x => { x.muzika = songs; x.efekti = effects; });
        a.PlaySoundEfect(true, 1);
        a.PlaySoundEfect(false, 0);
        // Only the call with true reaches PlayOneShot, so exactly effects[1] is recorded.
        Assert.Equal(new[] { effects[1] }, src.oneShots);
        a.PlayBackGroundMusic(true);
        Assert.Equal((true, true), (src.isPlaying, src.loop));
        a.PlayBackGroundMusic(false);
        a.SetNewSong(1);
        // With sound not on, SetNewSong swaps the clip but leaves the source stopped.
        Assert.Equal((songs[1], false), (src.clip, src.isPlaying));
        PlayerPrefs.SetString("Sound", "ON");
        a.SetNewSong(0);
        // Once "Sound" is "ON", SetNewSong both swaps the clip and starts looping playback.
        Assert.Equal((songs[0], true, true), (src.clip, src.isPlaying, src.loop));
    }

    [Fact]
    public void ChildrenAreCountedTheScreenIsReadAndTheActivitySetsMarketAndLanguage()
    {
        Fresh();
        var p = new GameObject("p");
        p.AddComponent<AnimationSettings>();
        foreach (var n in new[] { "a", "b", "c" }) new GameObject(n).transform.parent = p.transform;
        new GameObject("grandchild").transform.parent = p.transform.GetChild(0);
        AnimationSettings.pozicija = 5;
        // The grandchild is ignored: only direct children are counted, and their names are stored
        // in order in the static list.
        Assert.Equal(3, AnimationSettings.CountChildren(p.transform));
        Assert.Equal(new[] { "a", "b", "c" }, AnimationSettings.list);
        AnimationSettings.Reset();
        // Reset returns pozicija to 0 whatever it held before, and sets obrnuto to 2.
        Assert.Equal((0, 2), (AnimationSettings.pozicija, AnimationSettings.obrnuto));


        var splash = new GameObject("splash");
        splash.AddComponent<splashScreen>();
        // One frame lets the splash component start before the activity messages arrive.
        Host.Frames(1);
        splash.SendMessage("MarketJe", "amazon");
        splash.SendMessage("PodesiJezik", "sr");
        // Each message stores its string argument unchanged under its own pref key.
        Assert.Equal(("amazon", "sr"), (PlayerPrefs.GetString("market"), PlayerPrefs.GetString("jezik")));
    }

    [Fact]
    public void AChangedScreenSizeIsReadAndMovesTheEdgeButtons()
    {
        Pages.Launch("GamePage");
        Host.SetScreen(600, 800);
        // InitSize reads the new 600 by 800 screen into Resize.ScreenSize at once; the buttons
        // move only after the next frame.
        Resize.InitSize();
        Assert.Equal(new Vector2(600, 800), Resize.ScreenSize);
        Host.Frames(1);
        // With the left edge at -3.75, the exit button sits one eighth of 7.5 units inward: -3.75
        // + 0.9375 = -2.8125.
        Assert.Equal((-3.75f, -3.75f + 7.5f / 8), (Pages.Find("LevoGranica").transform.position.x, Pages.Find("DugmeZaIzlaz").transform.position.x));
    }
}
