using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;






/// <summary>
/// Builds the jigsaw from IMG and handles dragging, snapping, hints, saving and the finish. Each
/// group of joined pieces lives under one parent, and dictionary tracks the pieces not yet placed.
/// </summary>
public class Puzzle : MonoBehaviour
{

   private static Dictionary<string,int> ba;

	

    public static Dictionary<int, PuzzleData.PuzzlePieceData> AllPuzzlePieces = new Dictionary<int, PuzzleData.PuzzlePieceData>();

    public GameObject komadic;

    public GameObject AudioHolder;
    public AudioSource Muzika;
    public AudioSource winSound;
    public AudioSource MuzikaStartMenu;
	public AudioSource SpojMuz;
    
	public static int brojKomX = 4, brojKomY = 0, ukupanBrKom = 0;
    static bool bSveSlozeno = false;

    public static float maxVisinaKomadica = -1.2f, minVisinaKomadica = -0.9f, pocetnaVisinaKomadica = -1.1f, KorakPomeranja = 0.05f;
    public static float opsegPomerajaX = 0f, opsegPomerajaY = 0f;

    public static int grupaZadnja;

    PuzzleData.Strana StrGore, StrDole, StrLevo, StrDesno;

	public bool bPomoc = false,bPomocSlika=true;
    private Vector3 skalePiece, skalePiece2, posPiece, posPiece2;
    GameObject rbPom1, rbPom2;
    Dictionary<string, Vector2> mapaKomadica;

    public int razmak = 2; //Udaljenost komada puzle

    public static bool madeMove = false;

    Vector3 poc_poz, kraj_poz;
    float scaleX, scaleY;

    public GameObject slika_pozadina, pozadina1, pozadina2;
    private int dist = 200;

    public static Texture IMG;
    public bool modeSet = false;

	public Vector3 offsetBack = new Vector3(0, 0, 0);
	public Vector3 offsetPart = new Vector3(0, 0, 0);

    RaycastHit hitInfo;
    List<string> list = new List<string>();
    public string clickedOn;
    public bool pomeraj = false;
    public Vector3 pomeramo;
    private float vel;
    Transform rod;
    public List<string> ivica = new List<string>();
    public List<string> saStrane = new List<string>();

    public float prva_raz = 0, zadnja_raz=0, granica_levo, granica_desno;
    private bool bSound = true;
    public int brojCh = 0;
    public float Sx, Sy;
    string nazSl = " ";
    Camera cam;


    private float CamHeight, CamWidth;
    public Dictionary<string, Vector3> dictionary = new Dictionary<string, Vector3>();
    private string imefajla = string.Empty;
    private string putanjaf = "/Puzzle/";
    public float opsegVazenja, pocetnaPozZaSkrol, velicinaLinije, krajnjaPozZaSkrol;
    public bool take;
    private Vector3 pomTrans;
    private int iLevel = 0,iIzabraniJezik=0;
    public Vector3 mousePocPos, mouseZavPos;




    public bool startSwipe=false, PosAreSet=false;
    public GameObject ekranZaKraj;

    private string imeDela;
    private bool bAnimRazmestanje;
    private float fVreme;
    public bool bKraj;

	void Start ()
    {        
        #region Multidodir

        Input.multiTouchEnabled = false;

        #endregion
      
        // Init creates mapaKomadica before PopuniMapuKomadica fills it, so the order matters.
        Init();
        PopuniMapuKomadica();

        /*Sakrivanje prethodnih postavki*/ 
        GameObject.Find("slika_ispod").GetComponent<Renderer>().material.SetFloat("_BW", 0f);
        GameObject.Find("slika_ispod").GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.3f);

        nazSl = PlayerPrefs.GetString("NazivSlike", "1");

        /*Postavljanje slike puzle*/
        if (PodesiScenu.SetPhoneImage == false) 
            IMG = (Texture)Resources.Load("Start/Slike/"+nazSl);
        else            
            IMG = Postavi.teks;

        // "ravne" selects flat pieces. Any other value, including the default "oble", selects
        // bumps and hollows.
        if (PlayerPrefs.GetString("Mode", "oble") == "ravne")        
            modeSet = true;        
        else        
            modeSet = false;
        
        // The row count follows the image aspect, rounded up. 4 columns on an 800 x 600 image give
        // ceil(3.0) = 3 rows; 5 columns on 1024 x 768 give ceil(3.75) = 4. IMG must be loaded by
        // this point.
        brojKomY = Mathf.CeilToInt(((float)brojKomX * (float)IMG.height) / (float)IMG.width);

        ukupanBrKom = brojKomX * brojKomY;
        Debug.Log("Broj komada je:" + ukupanBrKom);

        Debug.Log("Ukupan broj komada " + ukupanBrKom + " !!!! "+iLevel);
        RasporediElemente(brojKomX, brojKomY);

        iIzabraniJezik = PlayerPrefs.GetInt("Jezik", 0);//Jezici
        PodesiJezik();
        
        madeMove = true;
        PosAreSet = true;
   
        if(PlayerPrefs.GetString("LoadGame","No") == "Yes")
        {
            // Saved keys are built from piece and parent names, so RasporediElemente must already
            // have created objects with those names.
            LoadGame();
        }
        else
        {
            PromesajKomadiceGoreDole();
        }
        
        GameObject[] text = GameObject.FindGameObjectsWithTag("TekstExitPuzzle");
        foreach (GameObject b in text)
        {
            Debug.Log(b.name);
            b.GetComponent<Renderer>().sortingOrder = 2;
        }
    }

    /// <summary>
    /// Podesavanje teksta u scene u zavisnosti od izabranog jezika
    /// </summary>
    void PodesiJezik()
    {
        try
        {
            SetJezik_slika();
                JeziciGame ig = (JeziciGame)transform.GetComponent(typeof(JeziciGame));
                ig.Lokalizuj(iIzabraniJezik);
                SetJezik_slika();
        }
        catch { }
    }
    GameObject[] tekstSlika;
    private void SetJezik_slika()
    {
        /*Lista objekata koji u sebi mogu da imaju slike za posebne jezike za igrice ukoliko ne postoje slike za te jezike prosto se proksiraju*/
        tekstSlika = GameObject.FindGameObjectsWithTag("Jezik_slika");

        foreach (GameObject child in tekstSlika)
        {
            child.transform.GetComponent<Renderer>().enabled = true;
            if (iIzabraniJezik == 19)/*Tajlandski jezik ukoliko postoji slika*/
            {
                child.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/thai_menu/" + child.transform.name);
            }
            else if (iIzabraniJezik == 15)/*Arapski jezik ukoliko postoji slika*/
            {
                child.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("prevodi/arapski_menu/" + child.transform.name);
            }
            else
            {
                child.transform.GetComponent<Renderer>().enabled = false;
            }               
        }
    }

    /// <summary>
    /// Postavljanje parametara dobijenih nakon izborom slike i clickom na play dugme
    /// </summary>
    void Init()
    {

        /*Postavljanje iIzabraniJezik promenljive da bi se v else if moglo prikazati slika za tajlandski i arapski jezik ukoliko postoji*/
        try
        {
            iIzabraniJezik = PlayerPrefs.GetInt("Jezik",0);
        }
        catch{}
        /*Dobavljanje nivoa koji je izabran*/
        try
        {
            iLevel = PlayerPrefs.GetInt("PuzzleLEvel",1);
            // A level outside 1..10 leaves brojKomX unchanged. Because the field is static, that
            // can be the value left from a previous game.
            switch (iLevel)
            {                
                    case 1: brojKomX = 2; break;
                    case 2: brojKomX = 3; break;
                    case 3: brojKomX = 4; break;
                    case 4: brojKomX = 5; break;
                    case 5: brojKomX = 7; break;
                    case 6: brojKomX = 9; break;
                    case 7: brojKomX = 11; break;
                    case 8: brojKomX = 12; break;
                    case 9: brojKomX = 14; break;
                    case 10: brojKomX = 16; break;
                }
        }
        catch{brojKomX=3;}/*Ukoliko postoji greska postavi nivo za 2(Lako)*/
        bSound = PlayerPrefs.GetString("Sound", "OFF") == "ON" ? true : false;
        mapaKomadica = new Dictionary<string, Vector2>();
        bSveSlozeno = false;
        // AllPuzzlePieces is static and outlives a scene reload. Without this Clear, the Add calls
        // in RasporediElemente would throw on repeated keys.
        AllPuzzlePieces.Clear();
    }

    /// <summary>
    /// Update je dinamicki pozivan
    /// </summary>
	void Update()
    {
        if (Input.GetKeyDown(KeyCode.A))
            bSveSlozeno = true;

        if (bPomoc)
            PomocAnim();

        if (bAnimRazmestanje)
            AnimacijaPomeranjaKomadica();

        // The coroutine is started from Update, but AnimcijaKraj clears PosAreSet before its first
        // yield, so it starts only once. Start sets PosAreSet only after RasporediElemente has
        // filled dictionary; earlier, the empty dictionary would end the game on the first frame.
        if (dictionary.Count == 0 && PosAreSet == true)
            StartCoroutine(AnimcijaKraj());


        #region PomocUnity123
        if (Input.GetMouseButtonDown(0))
        {
            clickedOn = " ";
            mousePocPos = Input.mousePosition;
            clickedOn = RaycastFunct(Input.mousePosition);
            startSwipe = clickedOn.Contains("pp_r");
            // offsetPart keeps the grab point under the pointer, so the group does not jump. The
            // whole parent moves, so joined pieces travel together.
            if (startSwipe) offsetPart = GameObject.Find(clickedOn).transform.parent.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
        if (startSwipe == true)
        {
            GameObject.Find(clickedOn).transform.parent.position = Camera.main.ScreenToWorldPoint(Input.mousePosition) + offsetPart;
        }
        // Buttons act on release, using whatever is under the pointer at that moment.
        if (Input.GetMouseButtonUp(0))
        {
            if (clickedOn.Contains("pp_r"))
            {
                Debug.Log("Dugme gore");
               
                    /*Prvi click na piece*/
                    try
                    {
                        imeDela = GameObject.Find(clickedOn).transform.name;
                        // The dictionary indexer throws for a piece that was already placed and
                        // removed, and the empty catch then skips the snap check.
                        value = new Vector3(dictionary[imeDela].x, dictionary[imeDela].y, 0);
                        pom1 = new Vector3(GameObject.Find(imeDela).transform.position.x, GameObject.Find(imeDela).transform.position.y, 0);
                        ProveriPozicijuKomada();
                    }
                    catch { }
            }
            PressButtonAction(RaycastFunct(Input.mousePosition));
            startSwipe = false;
            clickedOn = " ";
        }
        #endregion

    }

    /// <summary>
    /// Kada se ugasi aplikacija cuvanje stanja igrice ukoliko se vrati u igricu sa back dugmeta se ucitava zavrseno stanje igrice 
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        // Saving happens only while unplaced pieces remain, so a finished puzzle is not saved.
        if (dictionary.Count != 0)
        {
            GameObject.Find("SetSettings").GetComponent<PodesiScenu>().SaveGame();
        }
    }

    void OnApplicationQuit()
    {
        if (dictionary.Count != 0)
        {
            GameObject.Find("SetSettings").GetComponent<PodesiScenu>().SaveGame();
        }
    }

    public void SetHelp()
    {
        // A new hint is ignored while a hint or the scatter animation is still running.
        if (!bPomoc && !bAnimRazmestanje)
        {
            PrikaziPomoc();
        }
        Debug.Log("Call Help!");
    }

    private void PressButtonAction(string _btnName)
    {
        switch (_btnName)
        {
            case "btnHelp++":
				SetHelp();               
            break;
            case "btnBack":
                Application.LoadLevel("GalleryPage");
            break;
            case "btnPlay":
                Application.LoadLevel("GamePage");
            break;
            case "btnSave":
                StartCoroutine(SaveToSD());
            break;
            case "btnShare":
            break;
            case "btnWallpaper":
            break;
            case "btnFace":
                StartCoroutine(Facebook());
            break;
            case "btnMoreGames":
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
            break;
        }
    }
    
    /// <summary>
    /// Rasporedjivanje elemenata u igrici 
    /// </summary>
    /// <param name="_brojKomX">Broj komada u X osi</param>
    /// <param name="_brojKomY">Broj komada u Y osi</param>
    public void RasporediElemente(int _brojKomX, int _brojKomY)
    {
        float ratio = (float)IMG.width / (float)IMG.height;
        float ratio2 = (pozadina2.transform.localScale.x / pozadina2.transform.localScale.y);

        Debug.Log(ratio+" "+ratio2);

        // Ratios below 0.69 count as 0.69, so very tall images are sized as if they were that
        // wide.
        if (ratio < 0.69f)
            ratio = 0.69f;

        // When the image is relatively wider than pozadina2, its width fits the background;
        // otherwise its height does. scaleY equals scaleX, so pieces stay square.
        if (ratio > ratio2)
        {
            scaleX = pozadina2.transform.localScale.x / (brojKomX * 16.2f);
            scaleY = scaleX;
        }
        else
        {
            scaleX = pozadina2.transform.localScale.y * ratio / (brojKomX * 16.2f);
            scaleY = scaleX;
        }

        Debug.Log("sc " +scaleX);

        int cnt = 0;
		for (int y=0; y<brojKomY; y++)
        {
			for (int x=0; x<brojKomX; x++)
            {
                if (modeSet)
                {
                    StrDole = PuzzleData.Strana.ravno;
                    StrGore = PuzzleData.Strana.ravno;
                    StrLevo = PuzzleData.Strana.ravno;
                    StrDesno = PuzzleData.Strana.ravno;
                }
                else
                {
                    StrDole = PuzzleData.Strana.ispupcenje;
                    StrGore = PuzzleData.Strana.ispupcenje;
                    StrLevo = PuzzleData.Strana.ispupcenje;
                    StrDesno = PuzzleData.Strana.ispupcenje;

                    // The top side must mirror the bottom of the piece one row up. That piece sits
                    // at cnt - brojKomX and already exists, because pieces are built row by row. A
                    // bump above gives a hollow here and the other way round; the first row is
                    // flat.
                    if (y == 0)
                        StrGore = PuzzleData.Strana.ravno;
                    else
                        if (AllPuzzlePieces[cnt - brojKomX].komadic.GetComponent<CombineSides>().StrDole == PuzzleData.Strana.ispupcenje)
                            StrGore = PuzzleData.Strana.udubljenje;
                        else
                            StrGore = PuzzleData.Strana.ispupcenje;

                    if (y == brojKomY - 1)
                        StrDole = PuzzleData.Strana.ravno;
                    else
                    {
                        // The integer overload of Random.Range excludes the max, so rng is 0 or 1
                        // with equal chance.
                        int rng = Mathf.FloorToInt(UnityEngine.Random.Range(0, 2));
                        if (rng == 0)
                            StrDole = PuzzleData.Strana.ispupcenje;
                        else
                            StrDole = PuzzleData.Strana.udubljenje;
                    }

                    // The left side follows the same rule against the piece at cnt - 1; the first
                    // column is flat.
                    if (x == 0)
                        StrLevo = PuzzleData.Strana.ravno;
                    else
                        if (AllPuzzlePieces[cnt - 1].komadic.GetComponent<CombineSides>().StrDesno == PuzzleData.Strana.ispupcenje)
                            StrLevo = PuzzleData.Strana.udubljenje;
                        else
                            StrLevo = PuzzleData.Strana.ispupcenje;

                    if (x == brojKomX - 1)
                        StrDesno = PuzzleData.Strana.ravno;
                    else
                    {
                        int rng = Mathf.FloorToInt(UnityEngine.Random.Range(0, 2));
                        if (rng == 0)
                            StrDesno = PuzzleData.Strana.ispupcenje;
                        else
                            StrDesno = PuzzleData.Strana.udubljenje;
                    }
                }

				// The key holds one letter each for top, right, bottom and left. For example flat
				// top, bump right, hollow bottom and bump left give "RIUI". Flat mode always uses
				// the "IIII" cell.
				string codeStr = string.Empty;

                if (modeSet)
                    codeStr = "IIII";
                else
                {
                    DodajSlovo(ref codeStr, StrGore);
                    DodajSlovo(ref codeStr, StrDesno);
                    DodajSlovo(ref codeStr, StrDole);
                    DodajSlovo(ref codeStr, StrLevo);
                }

                GameObject gO = (GameObject)Instantiate(komadic);
				gO.GetComponent<CombineSides>().KreirajKomadic(StrGore, StrDole, StrLevo, StrDesno,brojKomX,brojKomY, x, y);
                gO.transform.GetComponent<Renderer>().material.mainTexture = IMG;
                

				float textureScaleX = (float)brojKomX * 1 / 16;
				float textureScaleY = (float)brojKomY * 1 / 16;
                
                float textureOffsetX = 1 * (1 / 32f);
				float textureOffsetY = ((float)15-brojKomY) * (1 / 16f) + 1 * (1 / 32f);

                // This lookup throws KeyNotFoundException when a side combination has no entry in
                // mapaKomadica, so any new combination needs an entry there.
                Vector2 pom = mapaKomadica[codeStr];

				// Example with brojKomX = 4, brojKomY = 3, piece x = 1, y = 0 and cell (2, 0). The
				// scale is 4/16 = 0.25 by 3/16 = 0.1875. xx = 1/32 + 0.25 - 1/16 = 0.21875 and yy
				// = 12/16 + 1/32 = 0.78125. Each map cell step moves the offset by 0.125, each
				// column or row by 1/16.
				float xx=(textureOffsetX+(0.125f)*pom.x-(float)x*(1/16f));
				float yy=(textureOffsetY-(0.125f)*pom.y+(float)y*(1/16f));
                        
				gO.transform.GetComponent<Renderer>().material.SetTextureScale("_DecalTex", new Vector2(textureScaleX,textureScaleY));
                gO.transform.GetComponent<Renderer>().material.SetTextureOffset("_DecalTex", new Vector2(xx,yy));

                gO.transform.localScale = new Vector3(scaleX, scaleY, 0.1f);
                // This centers the grid on pozadina2. With 4 columns, razmak 2 and scale s, the x
                // offsets 0, 2s, 4s, 6s minus 3s become -3s, -s, s, 3s. Z ends at pozadina2.z -
                // 0.5.
                gO.transform.position = new Vector3(x * razmak * scaleX, -y * razmak * scaleY, -1) + pozadina2.transform.position - new Vector3((brojKomX - 1) * razmak * scaleX, -(brojKomY - 1) * razmak * scaleY, -1) * 0.5f;
				// The "pp_r" prefix is what Update checks before starting a drag.
				gO.name = "pp_r" + cnt.ToString().PadLeft(2, '0') + "_x" + x.ToString().PadLeft(2, '0') + "_y" + y.ToString().PadLeft(2, '0');
           
				GameObject g = new GameObject("par_" + cnt.ToString().PadLeft(3,'0'));

				// The completion check, the hint and LoadGame all find groups by this tag.
				g.tag = "PuzzlePieceParent";
                    g.transform.position = gO.transform.position;
                    gO.transform.parent = g.transform;
               
                Sx = gO.transform.localScale.x;
                Sy = gO.transform.localScale.y;

                Vector3 pozicija = gO.transform.position;
                Debug.Log(gO.name + " " + pozicija);
                // dictionary maps each piece name to its solved position. Add throws on a
                // duplicate name.
                dictionary.Add(gO.name, pozicija);

				// ivica holds only the four corner pieces. saStrane holds every border piece,
				// corners included.
				if ((y == 0 && x == 0) || (x == 0 && y == brojKomY - 1) || (y == 0 && x == brojKomX - 1) || (x == brojKomX - 1 && y == brojKomY - 1))
                {
				ivica.Add(gO.name);
				Debug.Log(gO.name);
                    }

				if (y == 0 || x == 0 || y == brojKomY - 1 || x == brojKomX - 1)
                    saStrane.Add(gO.name);

				PuzzleData.PuzzlePieceData pp = new PuzzleData.PuzzlePieceData(gO, gO.transform.position, cnt, x, y, razmak, scaleX, scaleY, StrGore, StrDole, StrLevo, StrDesno);
				// Keys run 0..ukupanBrKom-1 in row-major order. The shuffles, the scatter
				// animation and the hint lookup all index by these numbers.
				AllPuzzlePieces.Add(cnt, pp);
                cnt++;
            }
        }

        /*Postavljanje pozadine slike*/        
        if (bPomocSlika)
        {
            slika_pozadina.transform.position = pozadina2.transform.position + new Vector3(0, 0, -0.1f);
            // The guide image covers exactly the grid, columns * razmak * scale wide.
            slika_pozadina.transform.localScale = new Vector3(scaleX * brojKomX * razmak, scaleY * brojKomY * razmak, 1);
        }

        try
        {
            /*Pozadina koja je napravljena da bi se usao u anvas ekrana da se vide komadici*/
            GameObject pozadina = GameObject.Find("podloga");
            // The base reaches 5 units past the grid on each axis. If "podloga" is missing, the
            // catch ignores it.
            pozadina.transform.localScale = new Vector3(scaleX * brojKomX * razmak+5, scaleY * brojKomY * razmak+5, -1);
        }
        catch { }
	}

    /// <summary>
    /// Funkcija koja postavlja komadice naizmenicno gore i dole,
    /// komadice prvo promesa sa mesanjem spiskova u random redosledu
    /// </summary>
    public void PromesajKomadiceGoreDole()
    {
        float rngX, rngY;
        float xOffset = UnityEngine.Random.Range(Camera.main.ViewportToWorldPoint(Vector3.zero).x + 2, Camera.main.ViewportToWorldPoint(Vector3.one).x - 2);
        float yOffset = UnityEngine.Random.Range(Camera.main.ViewportToWorldPoint(Vector3.zero).y, Camera.main.ViewportToWorldPoint(Vector3.zero).y - 3.5f);
        PuzzleData.PuzzlePieceData[] ppds = new PuzzleData.PuzzlePieceData[ukupanBrKom];

        for (int i = 0; i < ukupanBrKom; i++)
            ppds[i] = AllPuzzlePieces[i];

        // This makes 100 swaps of two random indices, which may be the same index. Only the local
        // array is shuffled; the dictionary keys stay in order.
        for (int i = 0; i < 100; i++)
        {
            int indexRnd = Mathf.FloorToInt(UnityEngine.Random.Range(0, ukupanBrKom));
            PuzzleData.PuzzlePieceData pom = ppds[indexRnd];
            int indexRnd1 = Mathf.FloorToInt(UnityEngine.Random.Range(0, ukupanBrKom));
            ppds[indexRnd] = ppds[indexRnd1];
            ppds[indexRnd1] = pom;
        }

        for (int i = 0; i < ukupanBrKom; i++)
        {
            rngX = UnityEngine.Random.Range(Camera.main.ViewportToWorldPoint(Vector3.zero).x + 1.4f, Camera.main.ViewportToWorldPoint(Vector3.one).x - 1.4f);
            rngY = UnityEngine.Random.Range(Camera.main.ViewportToWorldPoint(Vector3.one).y - 1.7f, Camera.main.ViewportToWorldPoint(Vector3.one).y - 1.85f);
            // Even positions in the shuffled order go near the top of the view. Odd ones get the
            // negated height, so pieces alternate between top and the mirrored height below y = 0.
            if (i % 2 == 0)
               rngY = rngY * 1;
            else
               rngY = rngY * -1;

            // The move starts from where each group is right now.
            ppds[i].PocetnaPozicijaRoditelja = ppds[i].TrenutnaPozicijaRoditelja;
            
            ppds[i].ZadataPozicijaRoditelja = new Vector3(rngX, rngY, UnityEngine.Random.Range(-1.1f, -2.9f));
        }

        bAnimRazmestanje = true;
        fVreme = 0;
    }
    
    /// <summary>
    /// Komadici se randomizuju tako sto se komadici promesaju random,ubacivanjem jednog na drugi
    /// potom se postavi y osa u zavisnosti od toga da li je komadic na ivici po x osi
    /// </summary>
	public void PromesajKomadice()
    {
        float rngX, rngY;
        float xOffset = pozadina2.transform.localScale.x / 4 + 0.2f;
        float yOffset = pozadina2.transform.localScale.y / 3.3f + 0.2f;
        PuzzleData.PuzzlePieceData[] ppds = new PuzzleData.PuzzlePieceData[ukupanBrKom];

		for (int i = 0; i < ukupanBrKom; i++)
            ppds[i] = AllPuzzlePieces[i];

		for (int i = 0; i < 100; i++)
        {
			int indexRnd = Mathf.FloorToInt(UnityEngine.Random.Range(0, ukupanBrKom));
			PuzzleData.PuzzlePieceData pom = ppds[indexRnd];
			int indexRnd1 = Mathf.FloorToInt(UnityEngine.Random.Range(0, ukupanBrKom));
			ppds[indexRnd] = ppds[indexRnd1];
			ppds[indexRnd1] = pom;
		}

		for (int i = 0; i < ukupanBrKom; i++)
        {
            rngX = UnityEngine.Random.Range(-xOffset - 1.25f, xOffset + 1.25f);

            if (Mathf.Abs(rngX) > pozadina2.transform.localScale.x - 2)
                rngY = UnityEngine.Random.Range(-yOffset - 1.75f, yOffset + 1.75f);
            else
                rngY = Mathf.Sign(UnityEngine.Random.Range(-yOffset, yOffset)) * UnityEngine.Random.Range(yOffset - 1.5f, yOffset + 1.5f);
		

            ppds[i].PocetnaPozicijaRoditelja = ppds[i].TrenutnaPozicijaRoditelja;

			// Each later piece sits KorakPomeranja lower in z. With -1.1 and 0.05 the 12th piece
			// gets -1.1 - 11 * 0.05 = -1.65, and maxVisinaKomadica keeps the last value.
			ppds[i].ZadataPozicijaRoditelja = new Vector3(rngX, rngY, pocetnaVisinaKomadica - i * KorakPomeranja);
            maxVisinaKomadica = pocetnaVisinaKomadica - i * KorakPomeranja;
        }

        bAnimRazmestanje = true;
        fVreme = 0;
    }

    private void AnimacijaPomeranjaKomadica()
    {
        fVreme += Time.deltaTime;
		for (int i = 0; i < ukupanBrKom; i++)
			AllPuzzlePieces[i].TrenutnaPozicijaRoditelja = Vector3.Lerp(AllPuzzlePieces[i].PocetnaPozicijaRoditelja, AllPuzzlePieces[i].ZadataPozicijaRoditelja, fVreme);
        
		// Vector3.Lerp clamps t to 1, so pieces reach their targets after one second. Running
		// until 1.1 makes the last frame land on the target.
		if (fVreme > 1.1f)
            bAnimRazmestanje = false;
    }
    
    /// <summary>
    /// Zavrsetak igrice: cuva da je slika sastavljena, pusta zvuk pobede i prikazuje ekran za kraj
    /// </summary>
    /// <returns></returns>
    IEnumerator AnimcijaKraj()
    {
        Debug.Log("Presao puzzlu: " + nazSl);
                    if (PodesiScenu.SetPhoneImage == false) PlayerPrefs.SetString(nazSl, "presao");
                    PosAreSet = false;
        /*Ukoliko se ne radi o posebnom izboru slike sa telefona(Posebna opcija) cuva se podatak o tome 
         * da je slika sastavljena i da je zavrsena kao uspesno sastavljena
         */
        if (PodesiScenu.SetPhoneImage == false)
        {      
            // The win is written only once, and an existing "pobeda" is left as is. A phone image
            // is never recorded.
            if (PlayerPrefs.GetString("Sastavljena" + nazSl, "gubitak") == "gubitak")
            {
                PlayerPrefs.SetString("Sastavljena" + nazSl, "pobeda");
            }
        }

        /*Efekat koji se izvodi nakon sastavljene slike parametar se nalazi u main menu u settings-Effect*/
        if (PlayerPrefs.GetString("Effect", "ON") == "ON" && !winSound.isPlaying)
        {     
            winSound.loop = false;
            winSound.Play();
        }
           
        yield return new WaitForSeconds(1.4f);

       /*Brisanje svega nakon zavrsetka igrice */
       GameObject.Find("SetSettings").GetComponent<PodesiScenu>().BrisiSve();
       // "No" makes the next Start shuffle a fresh game instead of loading the saved one.
       PlayerPrefs.SetString("LoadGame","No");
       PlayerPrefs.SetString("Scena","Home");
       PlayerPrefs.SetString("Staza","nema");

	   bKraj=true;
	   int AB=UnityEngine.Random.Range(1, 3);
        PlayerPrefs.SetInt("AB_testing", 1);
		if(PlayerPrefs.GetInt("AB_testing",1)==1){ 
	AD_tools.showInterstitial("GameOver_A");
        }
        ekranZaKraj.SetActive(true);
        GameObject.Find("GallerySetPhoto").transform.GetComponent<SpriteRenderer>().sprite= PodesiScenu.SetPhoneImage ?
            Sprite.Create(Postavi.teks, new Rect(0, 0, Postavi.teks.width, Postavi.teks.height), new Vector2(0.5f, 0.5f)) : (Sprite)Resources.Load("Start/Slike/" + nazSl, typeof(Sprite));
    }

    Vector3 value;
    Vector3 pom1;
    public static void ProveraKraja()
    {
        GameObject[] o = GameObject.FindGameObjectsWithTag("PuzzlePieceParent");
        // One remaining parent means every piece has been joined into a single group.
        if (o.Length == 1)        
            bSveSlozeno = true;
    }

    private void PrikaziPomoc()
    {
        try
        {
            GameObject[] parent = GameObject.FindGameObjectsWithTag("PuzzlePieceParent");

            List<GameObject> poss = new List<GameObject>();
            for (int i = 0; i < parent.Length; i++)
                if (parent[i].transform.childCount == 1 && parent[i].transform.GetChild(0).GetComponent<BoxCollider>().enabled == true)
                {
                    poss.Add(parent[i]);
                }
                if (poss.Count > 1)
                {
                    int rnd = Mathf.FloorToInt(UnityEngine.Random.Range(0, poss.Count));

                    GameObject pozicija_random = poss[rnd];

                    int indexRnd = pozicija_random.transform.GetChild(0).GetComponent<PuzzlePiece>().redniBroj;
                    skalePiece = AllPuzzlePieces[indexRnd].komadic.transform.localScale;

                    List<PuzzleData.PuzzlePieceData> moguciIndeksi = new List<PuzzleData.PuzzlePieceData>();
                    try
                    {
                        // The left neighbour counts only when the piece is not in column 0. The
                        // right neighbour counts only when index + 1 is not in column 0, so it
                        // stays on the same row. Up and down are at ±brojKomX; indices outside the
                        // grid throw in the lookup and the empty catch skips them.
                        if (AllPuzzlePieces[indexRnd].redX > 0)
                            moguciIndeksi.Add(AllPuzzlePieces[indexRnd - 1]);
                    }
                    catch { }
                    try
                    {
                        if (AllPuzzlePieces[indexRnd + 1].redX > 0)
                            moguciIndeksi.Add(AllPuzzlePieces[indexRnd + 1]);
                    }
                    catch { }
                    try
                    {
                        moguciIndeksi.Add(AllPuzzlePieces[indexRnd - brojKomX]);
                    }
                    catch { }
                    try
                    {
                        moguciIndeksi.Add(AllPuzzlePieces[indexRnd + brojKomX]);
                    }
                    catch { }

                    int pom = 0;
                    rnd = Mathf.FloorToInt(UnityEngine.Random.Range(0, moguciIndeksi.Count));
                    // The first neighbour that is still unplaced is chosen and pulsed together
                    // with the random candidate.
                    for (; pom < moguciIndeksi.Count; pom++)
                    {
                        int indexPomoc = moguciIndeksi[pom].redniBroj;
                        if (AllPuzzlePieces[indexPomoc].komadic.transform.GetComponent<BoxCollider>().enabled == true)
                        {
                            skalePiece = AllPuzzlePieces[indexPomoc].komadic.transform.localScale;
                            skalePiece2 = skalePiece * 1.2f;
                            rbPom1 = AllPuzzlePieces[indexRnd].komadic;
                            rbPom2 = AllPuzzlePieces[indexPomoc].komadic;
                            posPiece = rbPom1.transform.position;
                            posPiece2 = rbPom2.transform.position;
                            bPomoc = true;
                            break;
                        }
                    }
                }
           
        }
        catch { }
    }

    float tPomoc;

    private void PomocAnim()
    {
            // Timeline: from 0 to 0.5 s the first piece grows in front at z -6; Slerp with t*4
            // reaches full size at 0.25 s. From 0.5 to 1 s it shrinks while the second piece
            // grows, and after 0.625 s the second moves in front. From 1 to 1.5 s the second
            // shrinks back. After that both sit at normal scale at z -0.2, and a new hint can
            // start.
            tPomoc += Time.deltaTime;
            if (tPomoc < 0.5f)
            {
                rbPom1.transform.position = posPiece + new Vector3(0, 0, -6);
                rbPom2.transform.position = posPiece2 + new Vector3(0, 0, -5);
                rbPom1.transform.localScale = Vector3.Slerp(skalePiece, skalePiece2, tPomoc * 4);
            }
            else if (tPomoc < 1f)
            {
                rbPom1.transform.localScale = Vector3.Slerp(skalePiece, skalePiece2, 1 - (tPomoc - 0.5f) * 4);
                rbPom2.transform.localScale = Vector3.Slerp(skalePiece, skalePiece2, (tPomoc - 0.5f) * 4);
                if (tPomoc > 0.5f + 0.5f / 4)
                {
                    rbPom1.transform.position = posPiece + new Vector3(0, 0, -5);
                    rbPom2.transform.position = posPiece2 + new Vector3(0, 0, -6);
                }
            }
            else if (tPomoc < 1.5f)
            {
                rbPom1.transform.localScale = skalePiece;
                rbPom2.transform.localScale = Vector3.Slerp(skalePiece2, skalePiece, (tPomoc - 1f) * 4);
            }
            else
            {
                rbPom2.transform.localScale = skalePiece;
                bPomoc = false;
                tPomoc = 0;
                rbPom1.transform.position = posPiece + new Vector3(0, 0, -0.2f);
                rbPom2.transform.position = posPiece2 + new Vector3(0, 0, -0.2f);
            }
    }

    /// <summary>
    /// Each key is top, right, bottom, left. Each value is a column and row from 0 to 7, and every
    /// step moves the decal offset by 0.125.
    /// </summary>
    private void PopuniMapuKomadica()
    {
		mapaKomadica.Add("IIII", new Vector2(0f, 0f));
		mapaKomadica.Add("IUII", new Vector2(0f, 1f));
		mapaKomadica.Add("IIIU", new Vector2(0f, 2f));
		mapaKomadica.Add("UUIU", new Vector2(0f, 3f));
		mapaKomadica.Add("RIII", new Vector2(0f, 4f));
		mapaKomadica.Add("IIRI", new Vector2(0f, 5f));
		mapaKomadica.Add("IRII", new Vector2(0f, 6f));
		mapaKomadica.Add("IIIR", new Vector2(0f, 7f));
		mapaKomadica.Add("UUUU", new Vector2(1f, 0f));
		mapaKomadica.Add("IIUI", new Vector2(1f, 1f));
		mapaKomadica.Add("UIII", new Vector2(1f, 2f));
		mapaKomadica.Add("UIUU", new Vector2(1f, 3f));
		mapaKomadica.Add("RIIU", new Vector2(1f, 4f));
		mapaKomadica.Add("IIRU", new Vector2(1f, 5f));
		mapaKomadica.Add("URII", new Vector2(1f, 6f));
		mapaKomadica.Add("UIIR", new Vector2(1f, 7f));
		mapaKomadica.Add("RIIR", new Vector2(2f, 0f));
		mapaKomadica.Add("RUIR", new Vector2(2f, 1f));
		mapaKomadica.Add("RIUR", new Vector2(2f, 2f));
		mapaKomadica.Add("RUUR", new Vector2(2f, 3f));
		mapaKomadica.Add("RUII", new Vector2(2f, 4f));
		mapaKomadica.Add("IURI", new Vector2(2f, 5f));
		mapaKomadica.Add("IRUI", new Vector2(2f, 6f));
		mapaKomadica.Add("IIUR", new Vector2(2f, 7f));
		mapaKomadica.Add("RRII", new Vector2(3f, 0f));
		mapaKomadica.Add("RRIU", new Vector2(3f, 1f));
		mapaKomadica.Add("RRUI", new Vector2(3f, 2f));
		mapaKomadica.Add("RRUU", new Vector2(3f, 3f));
		mapaKomadica.Add("RUIU", new Vector2(3f, 4f));
		mapaKomadica.Add("IURU", new Vector2(3f, 5f));
		mapaKomadica.Add("URUI", new Vector2(3f, 6f));
		mapaKomadica.Add("UIUR", new Vector2(3f, 7f));
		mapaKomadica.Add("IIRR", new Vector2(4f, 0f));
		mapaKomadica.Add("UIRR", new Vector2(4f, 1f));
		mapaKomadica.Add("IURR", new Vector2(4f, 2f));
		mapaKomadica.Add("UURR", new Vector2(4f, 3f));
		mapaKomadica.Add("RIUI", new Vector2(4f, 4f));
		mapaKomadica.Add("UIRI", new Vector2(4f, 5f));
		mapaKomadica.Add("IRIU", new Vector2(4f, 6f));
		mapaKomadica.Add("IUIR", new Vector2(4f, 7f));
		mapaKomadica.Add("IRRI", new Vector2(5f, 0f));
		mapaKomadica.Add("URRI", new Vector2(5f, 1f));
		mapaKomadica.Add("IRRU", new Vector2(5f, 2f));
		mapaKomadica.Add("URRU", new Vector2(5f, 3f));
		mapaKomadica.Add("RIUU", new Vector2(5f, 4f));
		mapaKomadica.Add("UIRU", new Vector2(5f, 5f));
		mapaKomadica.Add("URIU", new Vector2(5f, 6f));
		mapaKomadica.Add("UUIR", new Vector2(5f, 7f));
		mapaKomadica.Add("IIUU", new Vector2(6f, 0f));
		mapaKomadica.Add("UIIU", new Vector2(6f, 1f));
		mapaKomadica.Add("IUUI", new Vector2(6f, 2f));
		mapaKomadica.Add("UUII", new Vector2(6f, 3f));
		mapaKomadica.Add("RUUI", new Vector2(6f, 4f));
		mapaKomadica.Add("UURI", new Vector2(6f, 5f));
		mapaKomadica.Add("IRUU", new Vector2(6f, 6f));
		mapaKomadica.Add("IUUR", new Vector2(6f, 7f));
		mapaKomadica.Add("IUIU", new Vector2(7f, 0f));
		mapaKomadica.Add("UIUI", new Vector2(7f, 1f));
		mapaKomadica.Add("IUUU", new Vector2(7f, 2f));
		mapaKomadica.Add("UUUI", new Vector2(7f, 3f));
		mapaKomadica.Add("RUUU", new Vector2(7f, 4f));
		mapaKomadica.Add("UURU", new Vector2(7f, 5f));
		mapaKomadica.Add("URUU", new Vector2(7f, 6f));
		mapaKomadica.Add("UUUR", new Vector2(7f, 7f));
	}

    /// <summary>
    /// An unknown side value appends nothing. The resulting short key is not found in the map
    /// lookup.
    /// </summary>
    private void DodajSlovo(ref string _rec, PuzzleData.Strana _strana)
    {
        string pom = string.Empty;

        switch (_strana)
        {
            case PuzzleData.Strana.ispupcenje: pom = "I"; break;
            case PuzzleData.Strana.udubljenje: pom = "U"; break;
            case PuzzleData.Strana.ravno: pom = "R"; break;
        }
        _rec = _rec + pom;
    }
    
    /// <summary>
    /// Funkcija koja eksportuje sliku u folder
    /// </summary>
    /// <returns></returns>
    IEnumerator SaveToSD()
    {
        yield return null;

        if (!System.IO.Directory.Exists(Application.persistentDataPath + putanjaf))
            System.IO.Directory.CreateDirectory(Application.persistentDataPath + putanjaf);
        
        byte[] pngBytes = ((Texture2D)IMG).EncodeToPNG();
        int red_broj = 1;
            string ime = "Dragon";
            bool exists = true;
            // The first unused number is taken, so earlier exports are never overwritten.
            while (exists)
                if (System.IO.File.Exists(Application.persistentDataPath + putanjaf + ime + red_broj + ".png"))
                    red_broj++;
                else
                    exists = false;
			imefajla = Application.persistentDataPath + putanjaf + ime + red_broj + ".png";
			System.IO.File.WriteAllBytes(Application.persistentDataPath + putanjaf + ime + red_broj + ".png", pngBytes);

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
					obj_Activity.Call("SaveToSD",imefajla);
                }
            }
    }

    private IEnumerator Facebook()
    {
        yield return null;

        if (!System.IO.Directory.Exists(Application.persistentDataPath + putanjaf))
            System.IO.Directory.CreateDirectory(Application.persistentDataPath + putanjaf);

        byte[] pngBytes = ((Texture2D)IMG).EncodeToPNG();
        string ime = "Facebook";

        // Unlike SaveToSD, this always writes the same file name and overwrites it.
        System.IO.File.WriteAllBytes(Application.persistentDataPath + putanjaf + ime + ".png", pngBytes);
        imefajla = Application.persistentDataPath + putanjaf + ime + ".png";

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("facebook", imefajla);
                }
            }
    }
    
    private string RaycastFunct(Vector3 mousePosition)
    {
        hitInfo = new RaycastHit();
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hitInfo))
            return hitInfo.transform.name;
        // A miss returns a single space, never null, so callers can call Contains on the result
        // directly.
        return " ";
    }
    
    /// <summary>
    /// Funkcija koja promesa komadice i racuna random pozicije po skali na ekranu,
    /// ali zadate pozicije komadica ne postavlja
    /// </summary>
    public void RasporediNaSkali()
    {
        float rngX, rngY;
        float xOffset = pozadina2.transform.localScale.x / 3 + 95;
        float yOffset = pozadina2.transform.localScale.y / 4.5f + 10;
        
        
        PuzzleData.PuzzlePieceData[] ppds = new PuzzleData.PuzzlePieceData[ukupanBrKom];

        for (int i = 0; i < ukupanBrKom; i++)
            ppds[i] = AllPuzzlePieces[i];

        for (int i = 0; i < 100; i++)
        {
            int indexRnd = Mathf.FloorToInt(UnityEngine.Random.Range(0, ukupanBrKom));
            PuzzleData.PuzzlePieceData pom1 = ppds[indexRnd];
            int indexRnd1 = Mathf.FloorToInt(UnityEngine.Random.Range(0, ukupanBrKom));
            ppds[indexRnd] = ppds[indexRnd1];
            ppds[indexRnd1] = pom1;
        }

        for (int i = 0; i < ukupanBrKom; i++)
        {
            rngX = UnityEngine.Random.Range(-xOffset - 50, xOffset + 50);
            if (Mathf.Abs(rngX) > pozadina2.transform.localScale.x - 300)
                rngY = UnityEngine.Random.Range(-yOffset, yOffset);
            else 
                rngY = Mathf.Sign(UnityEngine.Random.Range(-8f, 8f)) * UnityEngine.Random.Range(yOffset - 100, yOffset + 400);

                ppds[i].PocetnaPozicijaRoditelja = ppds[i].TrenutnaPozicijaRoditelja;
                rod = ppds[i].komadic.transform.parent;

                maxVisinaKomadica = pocetnaVisinaKomadica - i * KorakPomeranja;
       
        }
    }

  
    /// <summary>
    /// Funkcija koja broji decu pripada scrol view
    /// </summary>
    /// <param name="a">Roditeljski objekat sa svojom decom</param>
    /// <returns></returns>
    private int brojDece(Transform a)
    {
        cam = Camera.main;
        CamHeight = 2f * cam.orthographicSize;
        CamWidth = CamHeight * cam.aspect;
        int brDece = 0;

        foreach (Transform child in a)
        {           
            // GetChild(0) throws when a "par" child has no children.
            if (child.name.Contains("par") && child.GetChild(0).GetComponent<MeshRenderer>().enabled == true)
                brDece++;
        }
        return brDece;

    }

	/// <returns>Broj decu pripada scrol view</returns>
	/// <param name="a">Parent gameObject of his children-Roditeljski objekat sa njegovom decom</param>
    public int CountChildren(Transform a)
    {
        granica_desno = 0;
        zadnja_raz = 0;
        Transform TrK = GameObject.Find("Kontejner").transform;
        // Kontejner goes back to x = 0 first, so child positions are measured from the same start
        // on each call.
        TrK.position = new Vector3(0, GameObject.Find("Kontejner").transform.position.y, GameObject.Find("Kontejner").transform.position.z);
        bool prva = false;
      
        // Names are removed here so the next loop can add them again without duplicates.
        foreach (Transform child in a)
        {
            if (child.name.Contains("par"))
            {
                list.Remove(child.name);
            }
        }
        int count = 0;
        cam = Camera.main;
        CamHeight = 2f * cam.orthographicSize;
        CamWidth = CamHeight * cam.aspect;
        foreach (Transform child in a)
        {
            if (child.name.Contains("par"))
            {
                list.Add(child.name);
                count++;
                if (!prva)
                {
                    Debug.Log("Position first" + child.position.x);
                    Debug.Log("Local position " + child.localPosition.x);
                    prva_raz = child.position.x;
                    prva = true;
                }
                zadnja_raz = child.position.x;
            }
        }
        
          Debug.Log("Local position last " + zadnja_raz);
        GameObject.Find("Kontejner").transform.position = new Vector3(GameObject.Find("Kontejner").transform.position.x + (prva_raz * -1) - CamWidth / 2 + 120, GameObject.Find("Kontejner").transform.position.y, GameObject.Find("Kontejner").transform.position.z);
        granica_levo = GameObject.Find("Kontejner").transform.position.x + 70;

        // Both branches give -zadnja_raz - 25: 300 gives -325, and -300 gives 275.
        if (zadnja_raz < 0)
            granica_desno = Mathf.Abs(zadnja_raz) - 25;
        else
            granica_desno = zadnja_raz * -1 - 25;
        Debug.Log("granica levo " + granica_levo + " granica desno " + granica_desno + " " + count);

        NewRange();
        return count;
    }

    /// <summary>
    /// Funkcija izracunava opseg vazenja komponenti do dna te komponente
    /// </summary>
    private void NewRange()
    {
        // Examples: granica_levo -100 with granica_desno 50 gives 150; levo 20 with desno -80
        // gives 100.
        if (granica_desno >= 0)
            opsegVazenja = granica_levo < 0 ? (Mathf.Abs(granica_levo) + granica_desno) : (granica_desno - granica_levo);
        else
            opsegVazenja = granica_levo < 0 ? (Math.Abs(granica_levo) - Mathf.Abs(granica_desno)) : (Mathf.Abs(granica_desno) + granica_levo);
    }

   

    public void LoadGame()
    {
        for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePieceParent").Length; i++)
        {
            for (int j = 0; j < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; j++)
            {
                string imePar = GameObject.FindGameObjectsWithTag("PuzzlePiece")[j].name;
                // A piece is attached to a parent when a PlayerPrefs key named parent name + piece
                // name exists. The stored value itself is not checked.
                if (PlayerPrefs.GetString(GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].name + imePar, "nemaIme") != "nemaIme")
                {
                    GameObject.FindGameObjectsWithTag("PuzzlePiece")[j].transform.parent = 
                        GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].transform;
                    Debug.Log(GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].name + imePar);
                }
            }
        }
        for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePieceParent").Length; i++)
        {
        }
        // Destroy is deferred to the end of the frame. FindGameObjectsWithTag therefore still
        // returns the destroyed parents during this loop, and the indices stay valid.
        for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePieceParent").Length; i++)
            if (GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i].transform.childCount == 0)            
                Destroy(GameObject.FindGameObjectsWithTag("PuzzlePieceParent")[i]);

        for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++)
        {
            Debug.Log(PlayerPrefs.GetFloat(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.name + "X",-1100f));
            // A saved X above -500 restores the piece to its saved position. The default -1100, or
            // any value at or below -500, treats the piece as placed: collider off, z set to 1.6
            // and removed from dictionary. If every piece ends up removed, Update starts the end
            // sequence.
            if (PlayerPrefs.GetFloat(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.name + "X", -1100f) > -500f)
            {
                string rod = GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.parent.name;
                float xRod = GameObject.Find(rod).transform.position.x, yRod = GameObject.Find(rod).transform.position.y, zRod = GameObject.Find(rod).transform.position.z;
                // The parent position is restored first, from keys named after the parent. Each
                // coordinate defaults to its current value.
                xRod = PlayerPrefs.GetFloat(GameObject.Find(rod).transform.name + "X", xRod);
                yRod = PlayerPrefs.GetFloat(GameObject.Find(rod).transform.name + "Y", yRod);
                zRod = PlayerPrefs.GetFloat(GameObject.Find(rod).transform.name + "Z", zRod);
                GameObject.Find(rod).transform.position = new Vector3(xRod, yRod, zRod);

                float x = GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.position.x, y = GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.position.y, z = GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.position.z;
                x = PlayerPrefs.GetFloat(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.name + "X", x);
                y = PlayerPrefs.GetFloat(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.name + "Y", y);
                z = PlayerPrefs.GetFloat(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.name + "Z", z);

                GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.position = new Vector3(x, y, z);
            }
            else
            {
                GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled = false;
                GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.position = new Vector3(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.position.x,
                    GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.position.y, 1.6f);
                dictionary.Remove(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.name);           
            } 
        }
    }
    
    public bool ProveriPozicijuKomada()
    {
        bool ret = false;
        if (dictionary.ContainsKey(imeDela))
        {
            float prov = Vector3.Distance(pom1, value);

            // Both positions have z set to 0, so only the XY distance counts. Under 0.31 world
            // units the whole group snaps into place.
            if (prov < 0.31f)
         {
           ret= true;
            int brojDece =GameObject.Find(imeDela).transform.parent.childCount;
            // Every piece in the dragged group goes to its own solved position and loses its
            // collider, so raycasts no longer pick it. It is also removed from dictionary, and an
            // empty dictionary ends the game in Update.
            for (int i=0;i < brojDece;i++)
			{
			imeDela = GameObject.Find(imeDela).transform.parent.GetChild(i).name;
				GameObject.Find(imeDela).transform.position = new Vector3 (dictionary [imeDela].x,dictionary [imeDela].y,0);
				GameObject.Find(imeDela).transform.GetComponent<BoxCollider> ().enabled = false;
                dictionary.Remove(imeDela);
			}

			if(PlayerPrefs.GetString("Effect","ON")=="ON" && !GameObject.Find(imeDela).transform.GetComponent<PuzzlePiece>().GetComponent<AudioSource>().isPlaying)
            GameObject.Find(imeDela).transform.GetComponent<PuzzlePiece>().GetComponent<AudioSource>().Play();
        }
        else { ret=false; }
        }
        // Cleared here so the next release does not reuse the old piece name.
        clickedOn = " ";
        imeDela = " ";
      return ret;
    }
  }
