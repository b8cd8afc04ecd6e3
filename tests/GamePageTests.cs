/*
 * Plays the game page: building pieces, snapping them into place, the help and filter options,
 * pausing and resuming, and the end-screen buttons. Pages.DragPiece moves a named piece to an
 * offset from its own place and returns its name. The puzzle's dictionary holds the pieces not yet
 * placed, keyed by name, so its count falls to zero as the picture is completed.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePageTests
{
    static Puzzle Puzzle => Pages.Get<Puzzle>("empty_LevelControl");

    [Fact]
    public void PlayingEveryPieceIntoPlaceWinsThePicture()
    {
        Pages.Launch("GamePage", _ => PlayerPrefs.SetString("NazivSlike", "3"));
        // Picture 3 at the default level has 4 pieces.
        Assert.Equal(4, Puzzle.dictionary.Count);
        while (Puzzle.dictionary.Count > 0)
            Pages.DragPiece(Puzzle.dictionary.Keys.First(), Vector3.zero);
        // Sixty frames let the win sequence finish before prefs and the end screen are checked.
        Host.Frames(60);

        // A win marks the picture completed, records it as assembled and clears the saved-game
        // state.
        Assert.Equal("presao", PlayerPrefs.GetString("3"));
        Assert.Equal("pobeda", PlayerPrefs.GetString("Sastavljena3"));
        Assert.Equal(("No", "Home", "nema"), (PlayerPrefs.GetString("LoadGame"), PlayerPrefs.GetString("Scena"), PlayerPrefs.GetString("Staza")));
        Assert.True(Puzzle.bKraj);
        Assert.True(Puzzle.winSound.isPlaying);
        Assert.Contains(Host.ActivityCalls, c => c.Method == "Eclipse_Reklame" && (string)c.Args[0] == "GameOver_A");
        Assert.True(Puzzle.ekranZaKraj.activeSelf);
        Assert.Equal("3", Pages.Get<SpriteRenderer>("GallerySetPhoto").sprite.name);
    }

    [Fact]
    public void APieceDroppedFarFromItsPlaceStaysLoose()
    {
        Pages.Launch("GamePage");
        // An offset of 0.4 is too far to snap, so the piece stays in the dictionary with its
        // collider on. An offset of 0.2 snaps it, disables its collider and plays its sound, so
        // the snap distance lies between 0.2 and 0.4.
        string piece = Pages.DragPiece(Puzzle.dictionary.Keys.First(), new Vector3(0.4f, 0, 0));
        Assert.True(Puzzle.dictionary.ContainsKey(piece));
        Assert.True(Pages.Get<BoxCollider>(piece).enabled);
        Pages.DragPiece(piece, new Vector3(0.2f, 0, 0));
        Assert.False(Puzzle.dictionary.ContainsKey(piece));
        Assert.False(Pages.Get<BoxCollider>(piece).enabled);
        Assert.True(Pages.Get<AudioSource>(piece).isPlaying);
    }

    [Fact]
    public void HelpPulsesTwoNeighbouringLoosePieces()
    {
        Pages.Launch("GamePage");
        var pieces = GameObject.FindGameObjectsWithTag("PuzzlePiece");
        float size = pieces[0].transform.localScale.x;
        Host.Tap(Pages.Find("btnHelp"));
        Host.Frames(5);
        // A piece counts as grown when it is more than 5% above the common starting scale.
        var grown = pieces.Where(p => p.transform.localScale.x > size * 1.05f).ToList();
        Assert.Single(grown);
        Host.Frames(60);
        // Sixty frames later every piece is back at its base scale to three decimals, and the help
        // flag is cleared.
        Assert.All(pieces, p => Assert.Equal(size, p.transform.localScale.x, 3));
        Assert.False(Puzzle.bPomoc);
    }

    [Fact]
    public void CornerEdgeAndHintOptionsShowOnlyThosePiecesOrTheGhostPicture()
    {
        // Level 2 builds a 3 by 3 grid: 4 corner pieces, 8 border pieces and 9 in all.
        Pages.Launch("GamePage", _ => PlayerPrefs.SetInt("PuzzleLEvel", 2));
        string[] Shown() => GameObject.FindGameObjectsWithTag("PuzzlePiece").Where(p => p.GetComponent<MeshRenderer>().enabled).Select(p => p.name).OrderBy(n => n).ToArray();
        Host.Tap(Pages.Find("CornerOption"));
        // The corner option leaves visible only the names in ivica.
        Assert.Equal(Puzzle.ivica.OrderBy(n => n), Shown());
        Assert.Equal(4, Shown().Length);
        Host.Tap(Pages.Find("EdgeOption"));
        Assert.Equal(Puzzle.saStrane.OrderBy(n => n), Shown());
        Assert.Equal(8, Shown().Length);
        // A second tap on the edge option turns the filter off, so all 9 pieces show again.
        Host.Tap(Pages.Find("EdgeOption"));
        Assert.Equal(9, Shown().Length);
        var ghost = Pages.Get<PodesiScenu>("SetSettings").pozadina;
        Host.Tap(Pages.Find("HintOption"));
        // The hint option toggles the ghost picture, which starts visible and shows the puzzle's
        // own texture.
        Assert.False(ghost.activeSelf);
        Host.Tap(Pages.Find("HintOption"));
        Assert.True(ghost.activeSelf);
        Assert.Same(Puzzle.IMG, ghost.GetComponent<Renderer>().material.mainTexture);
    }

    [Fact]
    public void APausedGameResumesWhereItWasLeft()
    {
        Pages.Launch("GamePage");
        string placed = Pages.DragPiece(Puzzle.dictionary.Keys.First(), Vector3.zero);
        // The second piece is dropped far from its place and stays loose, so both a placed piece
        // and a moved loose one are saved.
        Pages.DragPiece(Puzzle.dictionary.Keys.First(), new Vector3(1, -1, 0));
        var loose = GameObject.FindGameObjectsWithTag("PuzzlePiece").Where(p => p.name != placed).ToDictionary(p => p.name, p => p.transform.position);
        // Pausing saves the game and sets LoadGame to "Yes".
        Host.Pause(true);
        Assert.Equal("Yes", PlayerPrefs.GetString("LoadGame"));

        Pages.Relaunch("GamePage");
        // After a relaunch, the placed piece is still out of the dictionary with its collider off.
        // The other three pieces are back at their recorded positions within 1e-4.
        Assert.False(Puzzle.dictionary.ContainsKey(placed));
        Assert.False(Pages.Get<BoxCollider>(placed).enabled);
        Assert.Equal(3, Puzzle.dictionary.Count);
        foreach (var (name, position) in loose)
            Assert.True(Vector3.Distance(position, Pages.Find(name).transform.position) < 1e-4f, name);
    }

    [Fact]
    public void EndScreenButtonsSaveThePictureLinkAndGoBack()
    {
        Pages.Launch("GamePage");
        Host.Tap(Pages.Find("btnSave"));
        Host.Frames(2);
        string file = Path.Combine(Pages.DataDir, "Puzzle", "Dragon1.png");
        var saved = new Texture2D(1, 1);
        // LoadImage must succeed on the saved bytes, and the image must be 16 by 16.
        Assert.True(saved.LoadImage(File.ReadAllBytes(file)));
        Assert.Equal((16, 16), (saved.width, saved.height));
        // The path passed to the activity joins the data dir with forward slashes, not
        // Path.Combine.
        Assert.Contains(Host.ActivityCalls, c => c.Method == "SaveToSD" && (string)c.Args[0] == Pages.DataDir + "/Puzzle/Dragon1.png");
        Host.Tap(Pages.Find("btnMoreGames"));
        // The more-games button opens exactly one fixed developer address.
        Assert.Equal(new[] { "https://play.google.com/store/apps/developer?id=Example+Studio" }, Host.OpenedUrls);
        Host.Tap(Pages.Find("btnBack"));
        Assert.Equal("GalleryPage", Application.loadedLevelName);
    }

    [Fact]
    public void NeighbouringSidesMatchAndBordersAreFlat()
    {
        Pages.Launch("GamePage", _ => PlayerPrefs.SetInt("PuzzleLEvel", 3));
        // Level 3 builds a 4 by 4 grid.
        Assert.Equal((4, 4), (Puzzle.brojKomX, Puzzle.brojKomY));
        // Each piece is keyed by its column redX and its row redniBroj / 4. For example, piece 9
        // falls in row 2.
        var sides = Puzzle.AllPuzzlePieces.Values.ToDictionary(p => (p.redX, p.redniBroj / 4), p => p.komadic.GetComponent<CombineSides>());
        // Swaps bulge and dent, so a side must be the opposite of its neighbour's facing side.
        PuzzleData.Strana Other(PuzzleData.Strana s) => s == PuzzleData.Strana.ispupcenje ? PuzzleData.Strana.udubljenje : PuzzleData.Strana.ispupcenje;
        foreach (var ((x, y), s) in sides)
        {
            // A right side on the last column must be flat; elsewhere it must fit the next piece's
            // left side.
            if (x == 3) Assert.Equal(PuzzleData.Strana.ravno, s.StrDesno); else Assert.Equal(Other(s.StrDesno), sides[(x + 1, y)].StrLevo);
            // Same for bottom against the next row's top; the first row and column must have flat
            // top and left sides.
            if (y == 3) Assert.Equal(PuzzleData.Strana.ravno, s.StrDole); else Assert.Equal(Other(s.StrDole), sides[(x, y + 1)].StrGore);
            if (x == 0) Assert.Equal(PuzzleData.Strana.ravno, s.StrLevo);
            if (y == 0) Assert.Equal(PuzzleData.Strana.ravno, s.StrGore);
        }

        // Level 10 in "ravne" mode gives 256 pieces, each with only flat sides.
        Pages.Launch("GamePage", _ => { PlayerPrefs.SetInt("PuzzleLEvel", 10); PlayerPrefs.SetString("Mode", "ravne"); });
        Assert.Equal(256, Puzzle.AllPuzzlePieces.Count);
        Assert.All(Puzzle.AllPuzzlePieces.Values.Select(p => p.komadic.GetComponent<CombineSides>()),
            s => Assert.Equal(new[] { PuzzleData.Strana.ravno }, new[] { s.StrGore, s.StrDole, s.StrLevo, s.StrDesno }.Distinct()));
    }

    [Fact]
    public void AFreshInstallBuildsTheFourPiecesItsSliderShows()
    {
        Pages.Launch("GamePage");
        // With no prefs at all, the game builds a 2 by 2 grid, matching the 4 pieces the slider
        // shows by default.
        Assert.Equal((2, 2), (Puzzle.brojKomX, Puzzle.brojKomY));
    }
}
