/*
 * Runs the menus, dialogs, toggles and puzzle helpers of the gallery scene and the game scene,
 * with all input handled per frame in Update through 3D raycasts. A press records the hit object's
 * name in imeObjekta and a release records the name in imeObjektaProvera; most actions run on
 * release only when the two names match, and each such click is also passed to d_k.ButtonClick
 * with the prefix "PodesiScenuDugmici***". Open panels are tracked together by the string stack
 * and SetOption: opening a panel translates it by a fixed offset and pushes a name, while
 * vratiStranice, RunExitButton and the toggle handlers pop it and translate by the opposite
 * offset. GetLastState rebuilds SetOption from the stack top, and ExitBackOption, reached from the
 * Escape key or the exit button, closes whatever is topmost. Settings, the chosen picture, the
 * song and saved piece positions live in PlayerPrefs so the two scenes share them across loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using Advertisements = UnityEngine.Advertisements;

public class PodesiScenu : MonoBehaviour
{
		/// <summary>
		/// Shown while the left edge menu or the right options menu is open; a hit on "CLOSE"
		/// closes both menus and hides this button again.
		/// </summary>
		public GameObject CloseBTN;
		public GameObject googlePlay;
		/// <summary>
		/// Read from PlayerPrefs key "market" with "googleplay" as the default; Start uses it to
		/// pick the store badge sprite and Update uses it to pick which store page to open, and any
		/// unknown value takes the default branch.
		/// </summary>
		private string market;

		/// <summary>
		/// EnableDisableTrans writes bUp, and ActivateSettings flips bUp and bDown together, so the
		/// two normally hold opposite values.
		/// </summary>
		public bool bUp = true;
		public bool bDown = false;
		
		/// <summary>
		/// Difficulty from 1 to 5, loaded from "PuzzleLEvel"; btnLevel wraps it from 5 back to 1
		/// and SetJezik_slika maps it to a texture name suffix.
		/// </summary>
		private int iLevel = 1;
		private GameObject[] tekstSlika;
		/// <summary>
		/// Counter driven in Update: it grows by Time.deltaTime while under 7, and the first frame
		/// it is between 7 and 16 it jumps to 20, after which neither branch matches and it stays
		/// at 20 until a button resets it to 0.
		/// </summary>
		private float vremeZadrskeZmajMenija;
		private bool bSound;
		public bool mEffect;
		/// <summary>
		/// Language index saved as "Jezik"; SetJezik_slika treats 15 and 19 specially and hides the
		/// image labels for every other value.
		/// </summary>
		private int iIzabraniJezik = 0;
		
		public GameObject MENI;
		public GameObject trans;
		public GameObject transParts;
		public GameObject pozadina;
		public Texture IMG;
		
		public TextMesh sd;
		public TextMesh sn;
		
		public TextMesh GT_LEVEL_VERY_EASY;
		public TextMesh GT_LEVEL_EASY;
		public TextMesh GT_LEVEL_MID;
		public TextMesh GT_LEVEL_HARD;
		public TextMesh GT_LEVEL_VERY_HARD;
		/// <summary>
		/// Sprite table indexed by fixed positions; toggle buttons use index 40 with rotations
		/// (0,0,0)/(0,180,0) while pressed or off, and 41 with (0,180,0)/(0,0,0) on release or on.
		/// </summary>
		public Sprite[] sprajtovi;
		
		/// <summary>
		/// Name under the pointer at press time, reset to a single space on each press so that " "
		/// means nothing was hit; release handlers compare it with imeObjektaProvera.
		/// </summary>
		private string imeObjekta = " ";
		/// <summary>
		/// Name under the pointer at release time; when the release ray hits nothing it keeps the
		/// name from an earlier release.
		/// </summary>
		private string imeObjektaProvera = " ";
		
		/// <summary>
		/// True while the hint picture (pozadina) is shown; GamePage starts with it true, and View
		/// and HintOption flip it.
		/// </summary>
		public bool EOpen = false;
		
		/// <summary>
		/// Static level name set in Awake; nearly every branch in the class tests it against
		/// "GalleryPage" or "GamePage", and any other value skips those branches.
		/// </summary>
		public static string scene;
		private GameObject proObj;
		private GameObject GalObj;
		private GameObject MoreObj;
		private GameObject ModeObj;
		private GameObject CutObj;
		public GameObject SettingsObj;
		
		private GameObject BackObj;
		private GameObject HelpObj;
		private GameObject JukeObj;
		private GameObject ExitObj;
		private GameObject GalleryPhotoObj;
		private GameObject aboutContainer;
		
		/// <summary>
		/// Open panels, newest on top; the strings pushed are container names, "settings", "photo",
		/// "home", "restart" and "GalleryContainer", and GetLastState, vratiStranice and
		/// RunExitButton all switch on these exact strings.
		/// </summary>
		Stack<string> stack = new Stack<string> ();
		
		/// <summary>
		/// Start overwrites this with the y of SettingsContainer, and SettingsAnim snaps the
		/// settings panel back to it on the gallery page before moving it.
		/// </summary>
		public float pocetakY = 48.5f;
		/// <summary>
		/// World-space gap between a draggable container and the pointer, captured at press so that
		/// the drag in Update keeps the grabbed point under the finger instead of snapping the
		/// container to it.
		/// </summary>
		private Vector3 offset = new Vector3 (0, 0, 0);
		
		
		/// <summary>
		/// Cleared while RunExitButton is running and set again after its delay, so repeated back
		/// presses cannot start overlapping closes.
		/// </summary>
		public bool checkBackButton = true;
		public static bool reklameActive = false;
		
		/// <summary>
		/// Which panel is currently considered open; it is kept alongside stack and is usually
		/// rebuilt from the stack top by GetLastState.
		/// </summary>
		enum MenuOptions
	{
		Empty,
		Pro,
		More,
		Gallery,
		Mode,
		Settings,
		Cut,
		BackGround,
		JukeBox,
		Home,
		Reset,
		About,
		HelpO,
		SettingEdges
	}
		private MenuOptions SetOption = MenuOptions.Empty;
		
		/// <summary>
		/// Level that RunNewScene loads; set to "GamePage" by restart and to "GalleryPage" by the
		/// home and back paths before the confirm dialog opens.
		/// </summary>
		private string ChangeScene = " ";
		/// <summary>
		/// While true, confirming the exit dialog quits the application; the home and restart
		/// prompts set it to false so that confirming loads ChangeScene instead, and closing the
		/// dialog sets it back to true.
		/// </summary>
		private bool izlaz = true;
		
		GalleryScene GLskript;
		/// <summary>
		/// True from a press until the next release; the drag code in Update runs only while it is
		/// set and only on GamePage.
		/// </summary>
		private bool bMouseSwipe = false;
		
		/// <summary>
		/// True while the exit dialog is on screen; ExitSetUp is the only method that changes it,
		/// and it refuses a second open while set.
		/// </summary>
		public bool exitTime = false;
		/// <summary>
		/// Static; ExitBackOption sets it back to true when leaving the start menu, and Setlook and
		/// SetlookStartMenu only touch the mode check marks while it is false.
		/// </summary>
		public static bool introScene = true;
		/// <summary>
		/// Set on every press and held for 0.25 seconds after each release by ExitButtonRest, which
		/// keeps ExitBackOption's final branch from acting on a back press that arrives during a
		/// tap.
		/// </summary>
		public bool DisableExit = false;
		
		GameObject audioObj;
		public AudioScript audioSrc;
		GameObject musicSpr;
		GameObject soundSpr;
		
		
		Sprite[] textures;
		
		string[] names;
		
		
		
		/// <summary>
		/// Static, so it survives level loads; when true, the playing picture comes from
		/// Postavi.teks instead of Resources, and most navigation buttons clear it.
		/// </summary>
		public static bool SetPhoneImage = false;
		
		/// <summary>
		/// Last world-space view size; Update compares it with a fresh NewScreeResolution each
		/// frame to detect a resolution or orientation change.
		/// </summary>
		Vector2 lastScreenSize;
	
		public GameObject checkE;
		public GameObject checkC;
		
		bool fromBackKey = false;
		
		/// <summary>
		/// Screen-space press and release positions; a vertical difference under about 2 pixels is
		/// treated as a tap, and anything larger as a drag that must not trigger the button.
		/// </summary>
		public Vector3 mousePocPos;
		public Vector3 mouseZavPos;
		
		private string imefajla = string.Empty;
		/// <summary>
		/// Subfolder under Application.persistentDataPath where Wallpaper and Share write their PNG
		/// files.
		/// </summary>
		private string putanjaf = "/Puzzle/";

		/// <summary>
		/// Edge and corner piece filters; the EdgeOption and CornerOption handlers keep at most one
		/// of them true, and SaveGame turns both off before saving so hidden pieces are shown
		/// again.
		/// </summary>
		public bool iviceActive;
		public bool straniceActive;
		/// <summary>
		/// Open flags of the left edge menu and the right options menu; each menu is moved by a
		/// relative Translate, so these flags are what keeps opening and closing balanced.
		/// </summary>
		public bool edgeIsOpen;
		public bool optionIsOpen;
		public bool aboutActive=false;
		public bool ProVideo;

		public static string putScene;
		/// <summary>
		/// Background texture number cycled by BackgroundOption from 1 to 8 and back to 1, loaded
		/// as "Pozadine/" plus the number.
		/// </summary>
		public int brojTeksture=1;

		/// <summary>
		/// True while the video prompt is shown by PitalicaVideo or PitalicaVideo1; ExitBackOption
		/// closes the prompt first when it is set.
		/// </summary>
		bool pitalicaVideo=false;
		/// <summary>
		/// Static picture number used by the reward video buttons to build "slika" keys and object
		/// names.
		/// </summary>
		public static int redniBrojSlike;

		private DugmiciKomunikacija d_k;

		/// <summary>
		/// bannerHide is recomputed each frame and bannerHideOld holds the previous value, so
		/// AD_tools.ShowBanner and HideBanner are called only when the wanted state changes.
		/// </summary>
		private bool bannerHide=true;
		private bool bannerHideOld=true;
		/// <summary>
		/// Written into the "credit" TextMesh at Start.
		/// </summary>
		string Credit="Music License:\n\"The Parting\" by Kevin MacLeod.\n\"(incompetech.com) Licensed under Creative Commons:\" \nBy Attribution 3.0 http://creativecommons.org/licenses/by/3.0/";
		/// <summary>
		/// Previous y of the dragged AboutBack; comparing it with the new y tells the About drag
		/// which way the AboutScroll arrow should face. The start value of -10 only matters for the
		/// first drag frame.
		/// </summary>
		float staraVrednost=-10;
		
		
		/// <summary>
		/// Runs before Start, so scene is already set when Start and the other scripts read it; the
		/// "Scena" preference records which of the two pages was loaded.
		/// </summary>
		void Awake ()
		{
		scene = Application.loadedLevelName;
			if(scene=="GalleryPage")
				PlayerPrefs.SetString("Scena","Home");
		if(scene=="GamePage")
				PlayerPrefs.SetString("Scena","Game");
		
		}
		
		/// <summary>
		/// Order matters here: PlayerPrefs are read before PodesiJezik and the toggle visuals, all
		/// GameObject.Find lookups run before anything uses the containers, and Setlook and
		/// onScreenSizeChanged run after the scene objects are found.
		/// </summary>
		void Start ()
		{
		exitTime = false;
		checkBackButton = true;
		DisableExit = false;
		ProVideo=false;
		
			
			// Picture number stored as a string, "1" when nothing is saved; it becomes the
			// resource path "Start/Slike/" plus that number unless a phone picture is in use.
			string slikaa = PlayerPrefs.GetString ("NazivSlike", "1");
			if (SetPhoneImage == false) {
			Debug.Log("Slika iz igre");
				IMG = (Texture)Resources.Load ("Start/Slike/" + slikaa);
			} else {
				Debug.Log("Slika iz telefona");
				IMG = Postavi.teks;
			}
		
		iIzabraniJezik = PlayerPrefs.GetInt ("Jezik", 0);
		// Music defaults to off and sound effects to on when the keys are missing; only the exact
		// string "ON" counts as enabled.
		bSound = PlayerPrefs.GetString ("Sound", "OFF") == "ON" ? true : false;
		mEffect = PlayerPrefs.GetString ("Effect", "ON") == "ON" ? true : false;
		iLevel = PlayerPrefs.GetInt ("PuzzleLEvel", 1);
		PodesiJezik ();
		// When "Podesavanja" is still 0, the menu flags are put into their closed state: bDown
		// false and bUp true.
		if (PlayerPrefs.GetInt("Podesavanja",0)==0)
			{
			bDown = false;
			bUp = true;
			if (bDown)
			PlayerPrefs.SetInt("Podesavanja",1);
			}
		
		
		// GameObject.Find returns only active objects, so every container looked up here must be
		// active in the scene when Start runs or the field stays null and later Translate calls
		// will throw.
		trans = GameObject.Find ("trans");
		transParts = GameObject.Find ("tranParts");
		proObj = GameObject.Find ("ProContainer");
			GalObj = GameObject.Find ("GLContainer");
			MoreObj = GameObject.Find ("MRContainer");
			ModeObj = GameObject.Find ("ModeContainer");
			SettingsObj = GameObject.Find ("SettingsContainer");
			CutObj = GameObject.Find ("CutContainer");
			JukeObj = GameObject.Find ("JukeBoxGamesContainer");
			BackObj = GameObject.Find ("BackgroundGamesContainer");
			HelpObj = GameObject.Find ("HelpGamesContainer");
			ExitObj = GameObject.Find ("EndObjectContainer");
			GalleryPhotoObj = GameObject.Find ("GalleryPhotoContainer");
		aboutContainer = GameObject.Find ("AboutContainer");

		// Both scenes read the resting y of the settings panel from the same object.
		if (scene == "GalleryPage") {
			pocetakY = GameObject.Find ("SettingsContainer").transform.position.y;
		} else {
				pocetakY = GameObject.Find ("SettingsContainer").transform.position.y;
			}
		// The game scene shows the hint picture from the start by putting IMG on pozadina; the
		// gallery scene instead needs the GalleryScene component from the main camera for
		// GLskript.
		if(scene=="GamePage"){
			EOpen=true;
			pozadina.GetComponent<Renderer>().material.mainTexture=IMG;
			if(scene=="GalleryPage")
				GameObject.Find("AndroidSlika").transform.position=new Vector3(-15,GameObject.Find("AndroidSlika").transform.position.y,GameObject.Find("AndroidSlika").transform.position.z);
		}else{
			GLskript=GameObject.Find ("Main Camera").GetComponent<GalleryScene>();
		}

		// These AnimationSettings flags are static and survive level loads, so they are cleared
		// here to stop a half-finished settings animation from carrying into the new scene.
		AnimationSettings.pocniAnimacijuNaDole=false;
		AnimationSettings.pocniAnimacijuNaGore=false;
		AnimationSettings.pocniAnimacijuNaDoleObrnuto=false;
		
		
			audioObj = GameObject.Find ("AudioHolder");
			audioSrc = audioObj.GetComponent<AudioScript> ();
			
			musicSpr = GameObject.Find ("MusicEffect");
			soundSpr = GameObject.Find ("SoundEffect");
			// Puts the music toggle in its saved state: sprite 41 with the left half turned 180
			// degrees and music icon 4 for on, sprite 40 with the right half turned and icon 5 for
			// off; the MusicEffect handler in Update uses the same pairs.
			if (bSound) {
			
			musicSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer>().sprite = sprajtovi[41];
			musicSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer>().sprite = sprajtovi[41];
			musicSpr.transform.FindChild("musicIcon").GetComponent<SpriteRenderer>().sprite = sprajtovi[4];
			bSound=true;
			musicSpr.transform.FindChild("SettingDugmeLevo").transform.localEulerAngles=new Vector3(0,180,0);
			musicSpr.transform.FindChild("SettingDugmeDesno").transform.localEulerAngles=new Vector3(0,0,0);
		} else {
			
				musicSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer>().sprite = sprajtovi[40];
			musicSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer>().sprite = sprajtovi[40];
				musicSpr.transform.FindChild("musicIcon").GetComponent<SpriteRenderer>().sprite = sprajtovi[5];
				bSound=false;
				musicSpr.transform.FindChild("SettingDugmeLevo").transform.localEulerAngles=new Vector3(0,0,0);
			musicSpr.transform.FindChild("SettingDugmeDesno").transform.localEulerAngles=new Vector3(0,180,0);
			}
			
			
			// Same two-state visual for the sound effect toggle, with icons 2 for on and 3 for
			// off.
			if (mEffect) {
			
				soundSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer>().sprite =sprajtovi[41];
				soundSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer>().sprite =sprajtovi[41];
				soundSpr.transform.FindChild("soundicon").GetComponent<SpriteRenderer>().sprite =sprajtovi[2];
				mEffect=true;
				soundSpr.transform.FindChild("SettingDugmeLevo").transform.localEulerAngles=new Vector3(0,180,0);
				soundSpr.transform.FindChild("SettingDugmeDesno").transform.localEulerAngles=new Vector3(0,0,0);
			} else {
			
			soundSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer>().sprite = sprajtovi[40];
			soundSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer>().sprite = sprajtovi[40];
				soundSpr.transform.FindChild("soundicon").GetComponent<SpriteRenderer>().sprite = sprajtovi[3];
				mEffect=false;
				soundSpr.transform.FindChild("SettingDugmeLevo").transform.localEulerAngles=new Vector3(0,0,0);
			soundSpr.transform.FindChild("SettingDugmeDesno").transform.localEulerAngles=new Vector3(0,180,0);
			}
			// Background music is started only when the audio source is idle, so a level reload
			// does not restart a track that is already playing.
			if (!audioSrc.GetComponent<AudioSource> ().isPlaying) {	
			audioSrc.PlayBackGroundMusic (bSound);
			}
			Setlook ();
			// Stores the current view size before the first layout pass so that Update only calls
			// onScreenSizeChanged again after a real change.
			lastScreenSize = PodesiScenu.NewScreeResolution ();


		onScreenSizeChanged ();
			
			// Logs the aspect class only; nothing else depends on this branch.
			if(Camera.main.aspect>=0.73)
				Debug.Log("9:16");
			else if(Camera.main.aspect>=0.56)
			Debug.Log("3:4");
			else
				Debug.Log(Camera.main.aspect);

		introScene = true;
		
		// Every TextMesh tagged "Tekst" gets a normal font style; the next loops do the same for
		// the other tags and also assign sorting layer and order so text draws above or below the
		// sprites it sits on.
		GameObject[] sviTekstovi = GameObject.FindGameObjectsWithTag ("Tekst");
		foreach (GameObject go in sviTekstovi) {
			go.GetComponent<TextMesh>().fontStyle=FontStyle.Normal;
			}
			// "TekstBack" text goes to layer "slika4" with order 10, "TekstFront" to "slika4" with
			// order 7, "TekstHelp" to "slika4" with order 3, and "TekstPro" to "slika5" with order
			// 10.
			GameObject[] sviTekstoviBack= GameObject.FindGameObjectsWithTag ("TekstBack");
			foreach (GameObject go in sviTekstoviBack) {
				Debug.Log(go.name);
				go.GetComponent<Renderer>().sortingLayerName="slika4";
				go.GetComponent<Renderer>().sortingOrder=10;
				go.GetComponent<TextMesh>().fontStyle=FontStyle.Normal;
			}

			GameObject[] sviTekstoviFront= GameObject.FindGameObjectsWithTag ("TekstFront");
			foreach (GameObject go in sviTekstoviFront) {
				Debug.Log(go.name);
				go.GetComponent<Renderer>().sortingLayerName="slika4";
				go.GetComponent<Renderer>().sortingOrder=7;
				go.GetComponent<TextMesh>().fontStyle=FontStyle.Normal;
			}
			
			
			GameObject[] sviTekstoviHelp= GameObject.FindGameObjectsWithTag ("TekstHelp");
			foreach (GameObject go in sviTekstoviHelp) {
				Debug.Log(go.name);
				go.GetComponent<Renderer>().sortingLayerName="slika4";
				go.GetComponent<Renderer>().sortingOrder=3;
				go.GetComponent<TextMesh>().fontStyle=FontStyle.Normal;
			}
				
			
			
			GameObject[] sviTekstoviPro= GameObject.FindGameObjectsWithTag ("TekstPro");
			foreach (GameObject go in sviTekstoviPro) {
				Debug.Log(go.name);
				go.GetComponent<Renderer>().sortingLayerName="slika5";
				go.GetComponent<Renderer>().sortingOrder=10;
				go.GetComponent<TextMesh>().fontStyle=FontStyle.Normal;
			}

			GameObject.Find ("credit").GetComponent<TextMesh> ().text = Credit;
			// Both banner flags start true and the banner is hidden, so Update calls ShowBanner
			// only once its conditions first turn bannerHide false.
			bannerHide = true;
			bannerHideOld = true;
			AD_tools.HideBanner ();

			// d_k must be found before any click reaches the d_k.ButtonClick calls in Update.
			d_k = GameObject.Find ("_init").GetComponent<DugmiciKomunikacija> ();
			CloseBTN.SetActive (false);

			// Loads every sprite in the Resources folder named by market and shows the first one
			// on the store badge; each of the three known values has its own folder and anything
			// else uses the default folder, which must hold at least one sprite or index 0 throws.
			market = PlayerPrefs.GetString ("market", "googleplay");
			Debug.Log ("***** MARKET JE: " + market + "******");
			Sprite[] marketSprajtovi;
			switch (market) {
			case "googleplay":
				{
					marketSprajtovi = Resources.LoadAll<Sprite> ("Market/googleplay");
					googlePlay.GetComponent<SpriteRenderer> ().sprite = marketSprajtovi [0];
					break;
				}
			case "samsung":
				{
					marketSprajtovi = Resources.LoadAll<Sprite> ("Market/samsung");
					googlePlay.GetComponent<SpriteRenderer> ().sprite = marketSprajtovi [0];
					break;
				}
			case "amazon":
				{
					marketSprajtovi = Resources.LoadAll<Sprite> ("Market/amazon");
					googlePlay.GetComponent<SpriteRenderer> ().sprite = marketSprajtovi [0];
					break;
				}
			default :
				{
					marketSprajtovi = Resources.LoadAll<Sprite> ("Market/googleplay");
					googlePlay.GetComponent<SpriteRenderer> ().sprite = marketSprajtovi [0];
					break;
				}
			}
	
		}
		
		
		/// <summary>
		/// Closes the left edge menu by undoing the 2.2 unit slide and the 180 degree turn made
		/// when it opened; the guard on edgeIsOpen keeps the relative Translate from moving the
		/// menu twice. The overlay collider is released only when no panel is stacked and the right
		/// menu is closed too.
		/// </summary>
		public void ZatvoriLevo(){
			Debug.Log ("ZatvoriLevo");
			if (edgeIsOpen) {
				if (stack.Count<=0 && optionIsOpen==false) {
					EnableDisableTrans (false);
				}
				edgeIsOpen=!edgeIsOpen;
				GameObject.Find("OptionMenuEdges").transform.Translate(-2.2f,0,0);
				GameObject.Find("PlaytCutsOptions").transform.eulerAngles=new Vector3(0,0,0);
			}
		}
		/// <summary>
		/// Closes the right options menu by undoing its 2.3 unit slide; unlike ZatvoriLevo it
		/// releases the overlay collider without checking the stack or the other menu.
		/// </summary>
		public void ZatvoriDesno(){
			Debug.Log ("ZatvoriDesno");
			if (optionIsOpen) {
				optionIsOpen=!optionIsOpen;
				EnableDisableTrans (false);
				GameObject.Find("SettingsContainerOptions").transform.Translate(-2.3f,0,0);
			}
		}
		
		/// <summary>
		/// Per-frame driver: layout check, exit button visibility, banner state, press handling
		/// with visual feedback and drag setup, drag movement, release handling that runs the
		/// actions, then the editor reset key and the back key.
		/// </summary>
		void Update ()
		{
			Vector2 newCamSize = NewScreeResolution ();
			if (lastScreenSize != newCamSize) {                //something has changed
				lastScreenSize = newCamSize;
				onScreenSizeChanged ();                         //call something to handle new size 
			}

			// On the gallery page the exit button is hidden and its collider disabled while no
			// panel is stacked and the start options are closed, and the else branch shows it
			// again as soon as a panel is pushed or the start options open.
			if (stack.Count == 0 && scene == "GalleryPage" && GameObject.Find ("DugmeZaIzlaz").GetComponent<Renderer> ().enabled == true && !GameObject.Find("Main Camera").GetComponent<GalleryScene>().startOptions.activeSelf) {
				GameObject.Find ("DugmeZaIzlaz").GetComponent<Renderer> ().enabled = false;
				GameObject.Find ("backIkonica").GetComponent<Renderer> ().enabled = false;
				GameObject.Find("DugmeZaIzlaz").GetComponent<BoxCollider> ().enabled = false;			
			} else {
				if (scene == "GalleryPage") {
					if (stack.Count > 0 || GameObject.Find ("Main Camera").GetComponent<GalleryScene> ().startOptions.activeSelf) {
						GameObject.Find ("DugmeZaIzlaz").GetComponent<Renderer> ().enabled = true;
						GameObject.Find ("backIkonica").GetComponent<Renderer> ().enabled = true;
						GameObject.Find ("DugmeZaIzlaz").GetComponent<BoxCollider> ().enabled = true;
					}
				}
			}

			// Because && binds tighter than ||, the banner is wanted in three cases: gallery page
			// with Footer above -5 and a stacked panel other than ProContainer; game page with
			// Footer below 0 and such a panel; or game page once Puzzle.bKraj is true.
			if (GameObject.Find ("Footer").transform.position.y > -5 && scene == "GalleryPage" && stack.Count > 0 && stack.Peek () != "ProContainer" || (GameObject.Find ("Footer").transform.position.y < 0 && scene == "GamePage" && stack.Count > 0 && stack.Peek ()!= "ProContainer") || (scene == "GamePage" && GameObject.Find ("empty_LevelControl").GetComponent<Puzzle> ().bKraj==true)) {
				bannerHide=false;
			}
			else
			{
				bannerHide=true;
			}
			// Edge detection: the ad calls are made only on the frame the wanted banner state
			// flips.
			if(bannerHideOld != bannerHide){
				bannerHideOld=bannerHide;
				if(bannerHide==false){
					AD_tools.ShowBanner ();
				}
				else{
					AD_tools.HideBanner ();
				}
				}

			// Presses are ignored while an ad is showing, so taps meant for the ad do not reach
			// the menus.
			if (Input.GetMouseButtonDown (0) && Advertisements.Advertisement.isShowing == false) {
				
				
				// Resetting to " " means a press on empty space cannot reuse the previous object's
				// name when the release handlers run.
				imeObjekta = " ";
				DisableExit = true;
				mousePocPos = Input.mousePosition;
				
				if (!bMouseSwipe) {
					bMouseSwipe = true;
				}
			
					// Physics.Raycast only hits 3D colliders, so every clickable sprite in these
					// scenes needs a BoxCollider or MeshCollider to be reachable here.
					RaycastHit hit = new RaycastHit ();
				if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit)) {
					imeObjekta = hit.transform.name;
						Debug.Log (imeObjekta);
					// Called on every press that hits something, before any button-specific
					// handling.
					AD_tools.DaLiImaVideo();

					if (imeObjekta == "CLOSE") {
						Debug.Log ("CLOSEEEEEEE");
						ZatvoriLevo();
						ZatvoriDesno();
						CloseBTN.SetActive(false);
					}

						if (hit.transform.name == "btnBack") {
							vremeZadrskeZmajMenija = 0.0f;
						}
						// For the three draggable lists, offset is taken between the container's
						// position and the pointer's world point at press, so the drag code can
						// add it back and keep the container from jumping to the finger.
						if (imeObjekta == "MoreGames") {
							offset = GameObject.Find ("MoreGames").transform.parent.position - Camera.main.ScreenToWorldPoint (new Vector3 (GameObject.Find ("MoreGames").transform.parent.position.x, Input.mousePosition.y, GameObject.Find ("MoreGames").transform.parent.position.z));
							
						}
						if(imeObjekta=="AboutBack"){
						offset = GameObject.Find ("AboutBack").transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (GameObject.Find ("AboutBack").transform.position.x, Input.mousePosition.y, GameObject.Find ("AboutBack").transform.position.z));
						}
						if (imeObjekta == "Backgrounds") {
							offset = GameObject.Find ("Backgrounds").transform.parent.position - Camera.main.ScreenToWorldPoint (new Vector3 (GameObject.Find ("Backgrounds").transform.parent.position.x, Input.mousePosition.y, GameObject.Find ("Backgrounds").transform.parent.position.z));
						}
						if (imeObjekta.Contains("BackgroundBlock")) {
							offset = GameObject.Find ("Backgrounds").transform.parent.position - Camera.main.ScreenToWorldPoint (new Vector3 (GameObject.Find ("Backgrounds").transform.parent.position.x, Input.mousePosition.y, GameObject.Find ("Backgrounds").transform.parent.position.z));
						}
				
					// Press feedback for the green three-part buttons: all parts are tinted 0.75
					// grey here and restored to white by the release handler of the same button.
					if (imeObjekta == "FirstPlayButton") {
						GameObject.Find (imeObjekta).transform.FindChild ("greenDesno").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
						GameObject.Find (imeObjekta).transform.FindChild ("greenCentar").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
						GameObject.Find (imeObjekta).transform.FindChild ("greenLevo").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
					}
					if (imeObjekta == "NextGame") {
						GameObject.Find (imeObjekta).transform.FindChild ("greenDesno").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
						GameObject.Find (imeObjekta).transform.FindChild ("greenCentar").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
						GameObject.Find (imeObjekta).transform.FindChild ("greenLevo").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
											}
					// The watch-video button acts on press: with a reward video available it
					// targets the next picture, so a stored "7" gives redniBrojSlike 8 and key
					// "slika8", moves the prompt 150 units up and shows the video; without one it
					// only changes the prompt text.
					if (imeObjekta == "WatchButtonNew") {
					Debug.Log("Udjes li ovde watch button new!");
	
					string objWatchVideo="PitalicaVideo/WatchButtonNew/watchvideo1";
					string objNoWatchVideo="PitalicaVideo/WatchButtonNew/watchvideo2";

							if(AD_tools.imaRewardVideo==true){
					GameObject.Find(objWatchVideo).GetComponent<TextMesh>().text="Watch video";
					GameObject.Find(objNoWatchVideo).GetComponent<TextMesh>().text="to unlock the puzzle";

					redniBrojSlike=ParseFast(PlayerPrefs.GetString("NazivSlike","1"))+1;

						GameObject.Find("PitalicaVideo").transform.Translate(0,150,0);

					string ime="down/slika"+redniBrojSlike.ToString();
					
						Debug.Log(ime);
					string imeSlajdova="slika"+redniBrojSlike.ToString();
					
					AD_tools.PrikaziRewardVideo();

					// Only if AD_tools.odgledanVideo is already true at this moment is the next
					// picture unlocked and saved as current, with the interstitial skip flag set
					// before the gallery reloads.
					if(AD_tools.odgledanVideo==true){
					PlayerPrefs.SetString("NazivSlike",redniBrojSlike.ToString());
					GalleryScene.Pobeda=true;
						PlayerPrefs.SetString(imeSlajdova,"otkljucan");
							Debug.Log("Ovaj u WATCH BUTTON NEW "+PlayerPrefs.GetString(imeSlajdova,"zakljucan"));
					PlayerPrefs.SetString("Preskoci_Interstitial_Home","Yes");
					Application.LoadLevel("GalleryPage");
							}
						}else{
							GameObject.Find(objWatchVideo).GetComponent<TextMesh>().text="No video";
							GameObject.Find(objNoWatchVideo).GetComponent<TextMesh>().text="Locked puzzle";
							
						}
						// This press-time handler compares against imeObjektaProvera, which still
						// holds the name from the previous release.
						if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
					}
					// Press feedback for two-part switch buttons: sprite 40 with the right half
					// turned 180 degrees; the release handler flips them back to sprite 41.
					if (imeObjekta == "HelpOption") {
						GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeLevo").GetComponent<SpriteRenderer> ().sprite = sprajtovi [40];
						GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeDesno").GetComponent<SpriteRenderer> ().sprite = sprajtovi [40];
						GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeLevo").localEulerAngles = new Vector3 (0, 0, 0);
						GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeDesno").localEulerAngles = new Vector3 (0, 180, 0);
											}

					if (imeObjekta == "PrivacyPolicy") {
						Debug.Log("Usao privacy policy");
						GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeLevo").GetComponent<SpriteRenderer> ().sprite = sprajtovi [40];
						GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeDesno").GetComponent<SpriteRenderer> ().sprite = sprajtovi [40];
						GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeLevo").localEulerAngles = new Vector3 (0, 0, 0);
						GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeDesno").localEulerAngles = new Vector3 (0, 180, 0);
						
					}
					if (imeObjekta == "ProButtonS") {
						GameObject.Find (imeObjekta).transform.FindChild ("greenDesno").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
						GameObject.Find (imeObjekta).transform.FindChild ("greenCentar").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
						GameObject.Find (imeObjekta).transform.FindChild ("greenLevo").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
					}
					if (imeObjekta == "ProVersion" || imeObjekta == "ProVersionS") {
						GameObject.Find (imeObjekta).transform.FindChild ("greenDesno").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
						GameObject.Find (imeObjekta).transform.FindChild ("greenCentar").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
						GameObject.Find (imeObjekta).transform.FindChild ("greenLevo").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
										}
					
					if (imeObjekta == "WatchButton") {
						GameObject.Find (imeObjekta).transform.FindChild ("greenDesno").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
						GameObject.Find (imeObjekta).transform.FindChild ("greenCentar").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
						GameObject.Find (imeObjekta).transform.FindChild ("greenLevo").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
					}

					if (imeObjekta == "ProOption") {
						GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeCentar").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
						GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeDesno").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
						GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeLevo").GetComponent<SpriteRenderer> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
					}

						// The phone picture button starts the Android picker when no phone texture
						// is loaded yet; otherwise it marks the phone picture as active and loads
						// the game page with it.
						if (hit.transform.name == "AndroidSlika") {
							if (Postavi.teks == null) {
								StartCoroutine (AddPicture ());
							} else {
							SetPhoneImage = true;
							IMG = Postavi.teks;	
							Application.LoadLevel ("GamePage");
							}
						}
						
						// Toggles the hint picture: when shown, pozadina gets IMG as its texture;
						// when hidden, the texture is cleared and the object disabled.
						if (hit.transform.name == "View") {
							EOpen = !EOpen;
							if (EOpen) {
							GameObject.Find("View").transform.GetComponent<SpriteRenderer>().sprite= sprajtovi[0];
							GameObject.Find("ViewBack").transform.GetComponent<SpriteRenderer>().sprite= sprajtovi[22];
								pozadina.SetActive(true);
								pozadina.GetComponent<Renderer>().material.mainTexture=IMG;
							} else {
								GameObject.Find("View").transform.GetComponent<SpriteRenderer>().sprite=sprajtovi[1];
								GameObject.Find("ViewBack").transform.GetComponent<SpriteRenderer>().sprite= sprajtovi[18];
								pozadina.SetActive(false);
								pozadina.GetComponent<Renderer>().material.mainTexture=null;
							}
							audioSrc.PlaySoundEfect (mEffect, 0);
						}else if (hit.transform.name == "btnLanguage") {
							vremeZadrskeZmajMenija = 0.0f;
						}
						
						if (hit.transform.name == "btnSoundOnOff") {
							bSound = !bSound;
							PodesiMuziku (bSound);
							vremeZadrskeZmajMenija = 0.0f;
							Debug.Log("zvuk");
						}
						// Cycles the level 1, 2, 3, 4, 5 and back to 1; it only changes iLevel
						// here and does not save it.
						if (hit.transform.name == "btnLevel") {
							iLevel++;
							if (iLevel > 5) {
								iLevel = 1;
							}
							vremeZadrskeZmajMenija = 0.0f;
						} if (hit.transform.tag == "Jezik") {
							if (!int.TryParse (hit.transform.name.Substring (5, 2), out iIzabraniJezik)) {
								iIzabraniJezik = 0;
							}
							PodesiJezik ();
							vremeZadrskeZmajMenija = 0.0f;
						}
					
					// The more games buttons show sprite 6 while pressed and go back to sprite 7
					// on release.
					if (imeObjekta.Contains ("moreGames")) {
						GameObject.Find (imeObjekta).transform.FindChild ("moreGamesButton").GetComponent<SpriteRenderer> ().sprite = sprajtovi[6];
					}
					
					if (hit.transform.name == "Pro") {
						GameObject.Find ("ProPhoto").GetComponent<SpriteRenderer> ().enabled = true;
					}
					
					if (hit.transform.name == "More") {
						GameObject.Find ("MorePhoto").GetComponent<SpriteRenderer> ().enabled = true;
					}
					if (hit.transform.name == "Gallery") {
						GameObject.Find ("Gallery").GetComponent<SpriteRenderer> ().sprite = sprajtovi[10];
						GameObject.Find ("GalleryPhoto").GetComponent<SpriteRenderer> ().sprite = sprajtovi[18];
					}
					if (hit.transform.name == "settingsButton" || hit.transform.name == "settingsButtonD") {
							if (hit.transform.name == "settingsButton") {
							GameObject.Find ("SettingsPhoto").GetComponent<SpriteRenderer> ().enabled = true;
							}
					}
					
					if (imeObjekta.Contains ("unlock-button")) {
						(GameObject.Find (imeObjekta).transform).GetComponent<SpriteRenderer> ().sprite = sprajtovi[24];
					}
					
					if (imeObjekta == "HomeOption" || imeObjekta == "HomeOptionEndGame") {
						if (imeObjekta == "HomeOptionEndGame") {
							GameObject.Find("Home1").GetComponent<SpriteRenderer>().sprite=sprajtovi[40];
							GameObject.Find("Home2").GetComponent<SpriteRenderer>().sprite=sprajtovi[40];
							GameObject.Find("Home1").transform.localEulerAngles=new Vector3(0,0,0);
							GameObject.Find("Home2").transform.localEulerAngles=new Vector3(0,180,0);
											}
						}
					if (imeObjekta == "DugmeZaIzlaz")
					{
						GameObject.Find ("DugmeZaIzlaz").transform.GetComponent<SpriteRenderer>().sprite=sprajtovi[38];
					}
					
					if (imeObjekta == "aboutButton")
					{
						GameObject.Find ("aboutButton").transform.GetComponent<SpriteRenderer>().sprite=sprajtovi[38];
					}
					if (imeObjekta == "NoButton") {
							GameObject.Find(imeObjekta).transform.FindChild("SetWall1").GetComponent<SpriteRenderer>().sprite=sprajtovi[40];
							GameObject.Find(imeObjekta).transform.FindChild("SetWall2").GetComponent<SpriteRenderer>().sprite=sprajtovi[40];
							GameObject.Find(imeObjekta).transform.FindChild("SetWall1").localEulerAngles=new Vector3(0,0,0);
							GameObject.Find(imeObjekta).transform.FindChild("SetWall2").localEulerAngles=new Vector3(0,180,0);
						}
					if (imeObjekta == "yesButton") {
							GameObject.Find(imeObjekta).transform.FindChild("SetWall1").GetComponent<SpriteRenderer>().sprite=sprajtovi[40];
							GameObject.Find(imeObjekta).transform.FindChild("SetWall2").GetComponent<SpriteRenderer>().sprite=sprajtovi[40];
							GameObject.Find(imeObjekta).transform.FindChild("SetWall1").localEulerAngles=new Vector3(0,0,0);
							GameObject.Find(imeObjekta).transform.FindChild("SetWall2").localEulerAngles=new Vector3(0,180,0);
						}
					if (imeObjekta == "btnHelp") {
							(GameObject.Find ("btnHelp").transform.FindChild ("LED").GetComponent<SpriteRenderer> ()).enabled = true;
							(GameObject.Find ("btnHelp").transform.FindChild ("Slika").GetComponent<SpriteRenderer> ()).sprite = sprajtovi [48];
						}
					if (imeObjekta == "PlayAgain") {
							GameObject.Find("Play1").GetComponent<SpriteRenderer>().sprite=sprajtovi[40];
							GameObject.Find("Play2").GetComponent<SpriteRenderer>().sprite=sprajtovi[40];
							GameObject.Find("Play1").transform.localEulerAngles=new Vector3(0,0,0);
							GameObject.Find("Play2").transform.localEulerAngles=new Vector3(0,180,0);						
					}
					if (imeObjekta == "SetWall") {
							GameObject.Find(imeObjekta).transform.FindChild("SetWall1").GetComponent<SpriteRenderer>().sprite=sprajtovi[40];
							GameObject.Find(imeObjekta).transform.FindChild("SetWall2").GetComponent<SpriteRenderer>().sprite=sprajtovi[40];
							GameObject.Find(imeObjekta).transform.FindChild("SetWall1").localEulerAngles=new Vector3(0,0,0);
							GameObject.Find(imeObjekta).transform.FindChild("SetWall2").localEulerAngles=new Vector3(0,180,0);
						}
					
					if (imeObjekta == "btnShare" || imeObjekta == "Share") {
							if (imeObjekta == "Share") {
								(GameObject.Find (imeObjekta).transform.FindChild ("blueDesno").GetComponent<SpriteRenderer> ()).color = new Color (0.75f, 0.75f, 0.75f, 1);
								(GameObject.Find (imeObjekta).transform.FindChild ("blueCentar").GetComponent<SpriteRenderer> ()).color = new Color (0.75f, 0.75f, 0.75f, 1);
								(GameObject.Find (imeObjekta).transform.FindChild ("blueLevo").GetComponent<SpriteRenderer> ()).color = new Color (0.75f, 0.75f, 0.75f, 1);
							}
						}
				}
			}
			// Dragging is handled only on the game page, every frame between press and release,
			// and only for the list that was pressed.
			if (bMouseSwipe && scene == "GamePage") {
				mouseZavPos = Input.mousePosition;
				// The more games list follows the finger vertically only after at least 2 pixels
				// of movement and only while the new y stays strictly between 1.1 and 2.5.
				if (imeObjekta == "MoreGames" && Mathf.Abs (mousePocPos.y - mouseZavPos.y) >= 2) {
					Vector3 pz = Camera.main.ScreenToWorldPoint (Input.mousePosition) + offset;
					if (pz.y < 2.5f && pz.y > 1.1f) {
						GameObject.Find ("MoreGamesContainer").transform.position = new Vector3 (GameObject.Find ("MoreGamesContainer").transform.position.x, pz.y, GameObject.Find ("MoreGamesContainer").transform.position.z);
					} 
					
				}
				// Because of the parentheses, a press on "Backgrounds" itself drags with no
				// minimum movement, while a press on a "BackgroundBlock" must move at least 2
				// pixels first; y is limited to the open range 140 to 1420.
				if (imeObjekta == "Backgrounds" || (imeObjekta.Contains("BackgroundBlock") && Mathf.Abs (mousePocPos.y - mouseZavPos.y) >= 2)) {
					Vector3 pz = Camera.main.ScreenToWorldPoint (Input.mousePosition) + offset;
					if (pz.y < 1420 && pz.y >140) {
						
						GameObject.Find ("BackgroundGamesContainer").transform.position = new Vector3 (GameObject.Find ("BackgroundGamesContainer").transform.position.x, pz.y, GameObject.Find ("BackgroundGamesContainer").transform.position.z);
					} 
					
				}
				// The About text moves with the finger while the new y is within -8.1 to 19.8,
				// after a 2 pixel start threshold.
				if (imeObjekta == "AboutBack" && Mathf.Abs (mousePocPos.y - mouseZavPos.y) >= 2) {
					Debug.Log(" -x");
					Vector3 pz = Camera.main.ScreenToWorldPoint (Input.mousePosition) + offset;
					if (pz.y >= -8.1f && pz.y < 19.8f) {
					Debug.Log(pz.y+string.Empty);
					GameObject.Find("AboutBack").transform.position = new Vector3 ( GameObject.Find ("AboutBack").transform.position.x, pz.y, GameObject.Find("AboutBack").transform.position.z);
					pz.y=GameObject.Find ("AboutBack").transform.position.y;
					// Inside the range the arrow faces 270 degrees when moving down and 90 when
					// moving up; comparing eulerAngles.z with 180 avoids rewriting an angle that
					// is already right.
					if(staraVrednost>pz.y){
						if(GameObject.Find("AboutScroll").transform.eulerAngles.z<180){
							GameObject.Find("AboutScroll").transform.eulerAngles= new Vector3(0f,0f,270f);
						}
					}else if(staraVrednost<pz.y){
							if(GameObject.Find("AboutScroll").transform.eulerAngles.z>180){
							GameObject.Find("AboutScroll").transform.eulerAngles= new Vector3(0f,0f,90);
							}
					}
					}else
					{
						// Outside the range the text stays put and the arrow turns the opposite
						// way, 90 when the finger moves down and 270 when it moves up;
						// staraVrednost still takes the new y afterwards.
						if(staraVrednost>pz.y){
							if(GameObject.Find("AboutScroll").transform.eulerAngles.z>180){
								GameObject.Find("AboutScroll").transform.eulerAngles= new Vector3(0f,0f,90);
							}
						}else if(staraVrednost<pz.y){
							if(GameObject.Find("AboutScroll").transform.eulerAngles.z<180){
								GameObject.Find("AboutScroll").transform.eulerAngles= new Vector3(0f,0f,270);
							}
						}
					}
					staraVrednost=pz.y;
				}
				else{
				Debug.Log("m :"+Mathf.Abs (mousePocPos.y - mouseZavPos.y));
				}
			}
			// Keeps the timer moving toward its resting value of 20, as described on its field.
			if (vremeZadrskeZmajMenija < 7.0f) {
				vremeZadrskeZmajMenija += Time.deltaTime;
			} else if (vremeZadrskeZmajMenija < 16.0f) {
				vremeZadrskeZmajMenija = 20.0f;
			}
			// Release handling: every action below runs here, gated by the same ad check as the
			// press.
			if (Input.GetMouseButtonUp (0) && Advertisements.Advertisement.isShowing==false) {
				
				mouseZavPos = Input.mousePosition;
				bMouseSwipe = false;
				// Restarts ExitButtonRest so DisableExit stays true for 0.25 seconds after each
				// release; stopping it first avoids two copies clearing the flag at different
				// times. Both branches use the same delay.
				StopCoroutine ("ExitButtonRest");
				if (scene == "GalleryPage") {
					StartCoroutine ("ExitButtonRest", 0.25f);
				} else {
					StartCoroutine ("ExitButtonRest", 0.25f);
				}
				// If this ray misses, imeObjektaProvera keeps its earlier value instead of being
				// cleared.
				RaycastHit hit = new RaycastHit ();
				if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit)) {
					imeObjektaProvera = hit.transform.name;
				}
				// Opens or closes the left edge menu on a matching release: opening slides
				// OptionMenuEdges 2.2 units and turns PlaytCutsOptions 180 degrees, and closing
				// reverses both.
				if(imeObjekta=="EdgeSettingsOptions"){
					audioSrc.PlaySoundEfect(mEffect,0);
					if(imeObjekta == imeObjektaProvera){
						edgeIsOpen=!edgeIsOpen;
						if(edgeIsOpen){
							CloseBTN.SetActive(true);
							EnableDisableTrans(true);
							GameObject.Find("OptionMenuEdges").transform.Translate(2.2f,0,0);
							GameObject.Find("PlaytCutsOptions").transform.eulerAngles=new Vector3(180,0,180);
						}else{
							// CloseBTN stays visible while the other side menu is still open, and
							// the overlay collider is released only when neither menu nor any
							// stacked panel remains.
							if(optionIsOpen){
								CloseBTN.SetActive(true);
							}
							else{
								CloseBTN.SetActive(false);
							}
							if(stack.Count<=0 && optionIsOpen==false){
								EnableDisableTrans(false);
							}
							GameObject.Find("OptionMenuEdges").transform.Translate(-2.2f,0,0);
							GameObject.Find("PlaytCutsOptions").transform.eulerAngles=new Vector3(0,0,0);
						}
					}if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
						d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
					}
				}

				// Same open and close logic for the right options menu, with a 2.3 unit slide and
				// no rotation.
				if(imeObjekta=="settingsChooseOptions"){
					audioSrc.PlaySoundEfect(mEffect,0);
					if(imeObjekta == imeObjektaProvera){
						optionIsOpen=!optionIsOpen;
						if(optionIsOpen){
							CloseBTN.SetActive(true);
							EnableDisableTrans(true);
							GameObject.Find("SettingsContainerOptions").transform.Translate(2.3f,0,0);
						}else{
							if(edgeIsOpen){
								CloseBTN.SetActive(true);
							}
							else{
								CloseBTN.SetActive(false);
							}
							if(stack.Count<=0 && edgeIsOpen==false){
								EnableDisableTrans(false);
							}
							GameObject.Find("SettingsContainerOptions").transform.Translate(-2.3f,0,0);
						}
					}if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
						d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
					}

				}

				// Settings buttons open or close the settings panel through SettingsAnim on a
				// matching release, on either page.
				if(imeObjekta == "settingsButton" || imeObjekta == "settingsButtonD"){
					if(imeObjekta == imeObjektaProvera){
						audioSrc.PlaySoundEfect (mEffect, 0);
						if (scene == "GamePage") {
							SettingsAnim();
						} else {
					if (imeObjekta == imeObjektaProvera) {
					
					SettingsAnim();
					}
					Debug.Log ("Setting na GalleryPage");
											
											}
							}
					
					if(imeObjekta == "settingsButton"){
						GameObject.Find ("SettingsPhoto").GetComponent<SpriteRenderer> ().enabled = false;
					}
					if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
						d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
					}
				}
				
				
				
				// Restart asks for confirmation: it opens the exit dialog unless already open,
				// uses text node 22 followed by "?", pushes "restart" and sets izlaz false so the
				// yes button runs RunNewScene with GamePage.
				if (imeObjekta == "RestartOption") {
				if (imeObjekta == imeObjektaProvera) {
				if(exitTime==false){
					ExitSetUp(true);
					ChangeScene="GamePage";
				}
				GameObject.Find("ExitText").GetComponent<TextMesh>().text=Lokalizacija.xmlHolder.ChildNodes [22].InnerText.Replace ("\\n", " ")+"?";
					izlaz=false;
					stack.Push("restart");
					
					SetOption = MenuOptions.Reset;
					audioSrc.PlaySoundEfect (mEffect, 0);

					}
					// In the game scene the dialog's back collider is enabled whether or not the
					// release matched.
					if(scene=="GamePage"){
				GameObject.Find ("EndObjectBack").GetComponent<MeshCollider>().enabled=true;
					}
				if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
					d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
				}

				}
				// A tap on a background tile, with less than 2 pixels of vertical movement, either
				// goes to the purchase path in the gallery when the tile's "Kupi" child is
				// visible, or selects that background.
				if(imeObjekta.Contains ("BackgroundBlock") && Math.Abs(mousePocPos.y-mouseZavPos.y)<2){
					if(GameObject.Find(imeObjekta).transform.FindChild("Kupi").transform.GetComponent<Renderer>().isVisible){
						GalleryScene.Kupi=true;
						
						Application.LoadLevel("GalleryPage");
					}
					else{
					audioSrc.PlaySoundEfect(mEffect,0);
					
					// "BackgroundBlock" is 15 characters, so "BackgroundBlock3" gives 3; only
					// check mark 3 of the ten is shown and marks 1 to 10 are hidden, so every
					// checkBackNum object from 1 to 10 must exist.
					int imeb=int.Parse(imeObjekta.Remove(0,15));
						for(int zi=1;zi<11;zi++){
						if(imeb==zi){
								Debug.Log(imeb);
								GameObject.Find("checkBackNum"+zi.ToString()).GetComponent<SpriteRenderer>().enabled=true;
								GameObject.Find("checkBackNum"+zi.ToString()).transform.FindChild("backCheck").GetComponent<SpriteRenderer>().enabled=true;
							}else
						{
						GameObject.Find("checkBackNum"+zi.ToString()).GetComponent<SpriteRenderer>().enabled=false;
						GameObject.Find("checkBackNum"+zi.ToString()).transform.FindChild("backCheck").GetComponent<SpriteRenderer>().enabled=false;
							}
						}
					// The texture loaded is "Pozadine/" plus the same number, for example
					// "Pozadine/3" for "BackgroundBlock3".
					int brojPozadine=int.Parse((GameObject.Find(imeObjekta)).name.Remove(0,15));
					Debug.Log("broj pozadine: "+brojPozadine);
						GameObject.Find("pozadina1").GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("Pozadine/"+brojPozadine.ToString());
						
					}
				if (imeObjekta == imeObjektaProvera && imeObjekta != " ") {
						d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
						}
				}
				// The help button always closes the left menu and its close button, runs
				// Puzzle.SetHelp only on a matching release, and always restores its LED and
				// sprite 49.
				if (imeObjekta == "btnHelp") {
					ZatvoriLevo();
					CloseBTN.SetActive(false);
				if (imeObjekta == imeObjektaProvera) {
					
					audioSrc.PlaySoundEfect (mEffect, 0);
					GameObject.Find("empty_LevelControl").GetComponent<Puzzle>().SetHelp();
					}
						(GameObject.Find ("btnHelp").transform.FindChild ("LED").GetComponent<SpriteRenderer> ()).enabled = false;
						(GameObject.Find ("btnHelp").transform.FindChild ("Slika").GetComponent<SpriteRenderer> ()).sprite = sprajtovi[49];
					if (imeObjekta == imeObjektaProvera && imeObjekta != " ") {
						d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
					}
				}
				
					// The first play button checks the current picture's gallery object: if it has
					// children and its "Kupi" sprite is enabled, the picture is recorded in
					// GalleryScene.imeSlikeOtkljucane and ProCall is called; otherwise a fresh
					// game starts.
					if (imeObjekta == "FirstPlayButton") {
				if (imeObjekta == imeObjektaProvera) {
				
				audioSrc.PlaySoundEfect(mEffect,0);

								// The picture object is found as "slika" plus the saved number, so
								// with "NazivSlike" of "5" this reads "slika5" and its "Kupi"
								// child.
								if (GameObject.Find ("slika" + PlayerPrefs.GetString ("NazivSlike","1")).transform.childCount > 0 && GameObject.Find ("slika" + PlayerPrefs.GetString ("NazivSlike","1")).transform.FindChild ("Kupi").GetComponent<SpriteRenderer> ().enabled == true) {
							GameObject.Find ("Main Camera").GetComponent<GalleryScene> ().imeSlikeOtkljucane = "slika"+PlayerPrefs.GetString ("NazivSlike","1");
							Debug.Log("slika"+PlayerPrefs.GetString ("NazivSlike","1"));
							ProCall();
							
						} else {

							AnimationSettings.pocniAnimacijuNaDole=false;
							AnimationSettings.pocniAnimacijuNaGore=false;
							AnimationSettings.pocniAnimacijuNaDoleObrnuto=false;
							
							introScene=true;
						PlayerPrefs.SetString ("LoadGame", "No");
						Application.LoadLevel ("GamePage");
					}
				}
				// The white tint undoes the press feedback even when the release landed elsewhere.
				GameObject.Find (imeObjekta).transform.FindChild ("greenDesno").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find (imeObjekta).transform.FindChild ("greenCentar").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find (imeObjekta).transform.FindChild ("greenLevo").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				
					if (imeObjekta == imeObjektaProvera && imeObjekta != " ") {
						d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
					}
				}
						// The wallpaper buttons start the Wallpaper coroutine on a matching
						// release and restore the two-part button visual in either case.
						if (imeObjekta == "btnWallpaper" || imeObjekta=="SetWall") {
							if (imeObjekta == imeObjektaProvera) {
							Debug.Log("Wallpapaer");
							if (imeObjekta == imeObjektaProvera) {
								
								audioSrc.PlaySoundEfect(mEffect,0);
								
								StartCoroutine (Wallpaper ());
							}
							}
							GameObject.Find(imeObjekta).transform.FindChild("SetWall1").GetComponent<SpriteRenderer>().sprite=sprajtovi[41];
							GameObject.Find(imeObjekta).transform.FindChild("SetWall2").GetComponent<SpriteRenderer>().sprite=sprajtovi[41];
							GameObject.Find(imeObjekta).transform.FindChild("SetWall1").localEulerAngles=new Vector3(0,180,0);
							GameObject.Find(imeObjekta).transform.FindChild("SetWall2").localEulerAngles=new Vector3(0,0,0);
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
								d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
							}
						}
						// HomeOption asks for confirmation using text node 21 and pushes "home"
						// with GalleryPage as the target; HomeOptionEndGame loads the gallery at
						// once without a dialog.
						if (imeObjekta == "HomeOption" || imeObjekta == "HomeOptionEndGame") {
							if (imeObjekta == imeObjektaProvera) {
							audioSrc.PlaySoundEfect (mEffect, 0);
							if (imeObjekta == "HomeOption") {
							
							if (exitTime == false) {
							ExitSetUp (true);
							ChangeScene = "GalleryPage";
							}
							GameObject.Find ("ExitText").GetComponent<TextMesh> ().text = Lokalizacija.xmlHolder.ChildNodes [21].InnerText.Replace ("\\n", " ") + "?";
					
							izlaz = false;
							stack.Push ("home");
							SetOption = MenuOptions.Home;
							}
							// Loading a level from here does not stop the rest of this Update, so
							// the lines after it still run during this frame.
							if (imeObjekta == "HomeOptionEndGame") {
							Application.LoadLevel("GalleryPage");
							}
							}
						
							if (scene == "GamePage") {
							GameObject.Find ("EndObjectBack").GetComponent<MeshCollider> ().enabled = true;
							}
							
							if (imeObjekta == "HomeOptionEndGame") {
							
							GameObject.Find("Home1").GetComponent<SpriteRenderer>().sprite=sprajtovi[41];
							GameObject.Find("Home2").GetComponent<SpriteRenderer>().sprite=sprajtovi[41];
							GameObject.Find("Home1").transform.localEulerAngles=new Vector3(0,180,0);
							GameObject.Find("Home2").transform.localEulerAngles=new Vector3(0,0,0);
						}
						if (imeObjekta == imeObjektaProvera && imeObjekta != " ") {
						d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
						}
					}
					
						// Starts the coroutine returned by fb_.ShareGame on any release over
						// ShareOption, with no name match required.
						if (imeObjekta == "ShareOption") {
								audioSrc.PlaySoundEfect (mEffect, 0);
								StartCoroutine(fb_.ShareGame());
						if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
						d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
					}
					}
						
						if (imeObjekta == "facebook") {
						audioSrc.PlaySoundEfect(mEffect,0);
						Application.OpenURL ("https://www.facebook.com/ExampleStudioGames");
						if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
						d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
					}
					}
						
						// Opens the store page for the current market, reading the preference
						// again so a change made elsewhere is honoured; unknown values open the
						// default store page.
						if (imeObjekta == "googlePlay") {
						audioSrc.PlaySoundEfect(mEffect,0);

						market = PlayerPrefs.GetString ("market", "googleplay");
						
						switch (market) {
						case "googleplay":
							{
								Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
								break;
							}
						case "samsung":
							{
								Application.OpenURL ("samsungapps://SellerDetail/SELLER_ID");
								break;
							}
						case "amazon":
							{
								Application.OpenURL ("http://www.amazon.com/gp/mas/dl/android?p=com.example.app1&showAll=1");
								break;
							}
						default :
							{
								Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
								break;
							}
						}
						if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
						d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
					}
					}
						
						if (imeObjekta == "googlePlus") {
						audioSrc.PlaySoundEfect(mEffect,0);
						Application.OpenURL("https://plus.google.com/u/0/000000000000000000000/posts");
						if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
						d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
					}
					}
						
						if (imeObjekta == "rate") {
						audioSrc.PlaySoundEfect(mEffect,0);
						Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app2");
						if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
						d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
					}
					}
						
						if (imeObjekta == "wizards") {
						audioSrc.PlaySoundEfect(mEffect,0);
						Application.OpenURL("http://studio.example");
						if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
						d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
					}
					}
						
						if (imeObjekta == "btnShare" || imeObjekta=="Share") {
							if (imeObjekta == imeObjektaProvera) {
							audioSrc.PlaySoundEfect(mEffect,0);
								GameObject.Find("GameObjectFB").GetComponent<fb_>().FBLOGIN();
							}
							
							(GameObject.Find (imeObjekta).transform.FindChild ("blueDesno").GetComponent<SpriteRenderer> ()).color = new Color (1, 1, 1, 1);
							(GameObject.Find (imeObjekta).transform.FindChild ("blueCentar").GetComponent<SpriteRenderer> ()).color = new Color (1, 1, 1, 1);
							(GameObject.Find (imeObjekta).transform.FindChild ("blueLevo").GetComponent<SpriteRenderer> ()).color = new Color (1, 1, 1, 1);
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
						
						// Next picture: the saved number plus one, wrapping after 48, so "48"
						// gives 49 and then 1; the "slika" key for that number decides whether it
						// is locked, with "zakljucan" as the value and the default.
						if (imeObjekta == "NextGame") {
							if (imeObjekta == imeObjektaProvera) {
							audioSrc.PlaySoundEfect (mEffect, 0);
							
							string zadnjiOtkljucanaBrojSlike = PlayerPrefs.GetString ("NazivSlike", "1");
							
							int brojSlikeSlajda = int.Parse(zadnjiOtkljucanaBrojSlike) + 1;
							Debug.Log ("slika" + brojSlikeSlajda.ToString ());
							if (brojSlikeSlajda > (48 )) {
								brojSlikeSlajda = 1;
							}
							string imeSlikeSlajda = "slika" + brojSlikeSlajda.ToString ();
							
							Debug.Log("Provera za sliku broj "+imeSlikeSlajda+" "+PlayerPrefs.GetString (imeSlikeSlajda, "zakljucan"));

							// A locked next picture shows the video prompt through PitalicaVideo1
							// in both branches; the else if branch also sets
							// GalleryScene.nextZakljucan first.
							if(GalleryScene.nextZakljucan==true && PlayerPrefs.GetString (imeSlikeSlajda, "zakljucan")=="zakljucan"){
									PitalicaVideo1();
							}
							else if(PlayerPrefs.GetString (imeSlikeSlajda, "zakljucan")=="zakljucan"){
									Debug.Log("Zakljucan log usao! i sledeci treba da je zakljucan");
									GalleryScene.nextZakljucan=true;
									PitalicaVideo1();							
								}
							else{
							Debug.Log ("Nije zakljucan sledeci!");
				
							// An unlocked next picture becomes the saved picture,
							// GalleryScene.Pobeda is set, the gallery's interstitial is marked to
							// be skipped, and the gallery reloads.
							PlayerPrefs.SetString ("NazivSlike", brojSlikeSlajda.ToString ());
								GalleryScene.Pobeda=true;
							PlayerPrefs.SetString("Preskoci_Interstitial_Home","Yes");
							Application.LoadLevel ("GalleryPage");
						}
					}
							GameObject.Find (imeObjekta).transform.FindChild ("greenDesno").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
							GameObject.Find (imeObjekta).transform.FindChild ("greenCentar").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
							GameObject.Find (imeObjekta).transform.FindChild ("greenLevo").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
							}

						}
						// Play again saves the name of the sprite on GallerySetPhoto as the
						// picture number unless a phone picture is active, so that sprite must be
						// named by its number; then the game page loads.
						if (imeObjekta == "PlayAgain") {
							if (imeObjekta == imeObjektaProvera) {
								audioSrc.PlaySoundEfect (mEffect, 0);
								if (!SetPhoneImage) {
									Sprite spritee= GameObject.Find ("GallerySetPhoto").GetComponent<SpriteRenderer> ().sprite;
									Debug.Log (spritee.name);
									PlayerPrefs.SetString ("NazivSlike", spritee.name);
								}
								Application.LoadLevel ("GamePage");
							}
						GameObject.Find("Play1").GetComponent<SpriteRenderer>().sprite=sprajtovi[41];
						GameObject.Find("Play2").GetComponent<SpriteRenderer>().sprite=sprajtovi[41];
						GameObject.Find("Play1").transform.localEulerAngles=new Vector3(0,180,0);
						GameObject.Find("Play2").transform.localEulerAngles=new Vector3(0,0,0);
						if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
						
						// Level buttons are named "slice" plus a number; "slice" is 5 characters,
						// so "slice4" saves 4 as "PuzzleLEvel" and a name with no number after it
						// makes int.Parse throw.
						if (imeObjekta.Contains ("slice")) {
							int id = int.Parse (imeObjekta.Remove (0, 5));

							Debug.Log(id);
							PlayerPrefs.SetInt ("PuzzleLEvel", id);
							
							Debug.Log("Slice");
							audioSrc.PlaySoundEfect (mEffect, 0);
						if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
						// Unlock buttons return to sprite 25 on release after sprite 24 on press;
						// the click sound plays only on a matching release.
						if (imeObjekta.Contains ("unlock-button")) {
							if (imeObjekta == imeObjektaProvera) {
								audioSrc.PlaySoundEfect (mEffect, 0);
							}
							(GameObject.Find (imeObjekta).transform).GetComponent<SpriteRenderer> ().sprite = sprajtovi[25];
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
						
						// A more games button opens its store page only when the finger moved at
						// most 1 pixel vertically, so a drag over the list does not open a page;
						// names other than "moreGames1" to "moreGames4" open nothing.
						if (imeObjekta.Contains ("moreGames")) {
							GameObject.Find (imeObjekta).transform.FindChild ("moreGamesButton").GetComponent<SpriteRenderer> ().sprite = sprajtovi[7];
							if(Math.Abs(mousePocPos.y-mouseZavPos.y)<=1){
							audioSrc.PlaySoundEfect (mEffect, 0);
							switch (imeObjekta) {
						
						case "moreGames1": 
							{
								Debug.Log("IGRA1");
								Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app5&hl=en");
								break;
							}
						case "moreGames2": {
							Debug.Log("IGRA2");
								Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app6&hl=en");
								break;
							}
						case "moreGames3": {
							Debug.Log("IGRA3");
								Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app7&hl=en");
								break;
							}
						case "moreGames4": {
							Debug.Log("IGRA4");
								Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app8&hl=en");
								break;
							}
					}
							}
					if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
						d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
					}
						}
						
						// Any object whose name contains "level", released after a tap of under 2
						// pixels, opens the picture preview through LevelCall.
						if (imeObjekta.Contains("level") && Mathf.Abs (mousePocPos.y - mouseZavPos.y)<2) {

						LevelCall(imeObjekta);
						Debug.Log("Ovde ne radi!");
						audioSrc.PlaySoundEfect(mEffect,0);
					if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
					}
						
						// Closes the picture preview opened by LevelCall: it reverses the +25
						// slide and pops the entry that LevelCall pushed.
						if (imeObjekta == "ClosePhotoGallery") {
							EnableDisableTrans (false);
							GalleryPhotoObj.transform.Translate (-25, 0, 0);
							stack.Pop();
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}

						}
						
						// The help option button toggles the help panel through PuzzleHelp on a
						// matching release and restores its switch visual either way.
						if (imeObjekta == "HelpOption") {
							if (imeObjekta == imeObjektaProvera) {
							audioSrc.PlaySoundEfect (mEffect, 0);
							
							PuzzleHelp ();
							}
							GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeLevo").GetComponent<SpriteRenderer> ().sprite = sprajtovi [41];
							GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeDesno").GetComponent<SpriteRenderer> ().sprite = sprajtovi [41];
							GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeLevo").localEulerAngles = new Vector3 (0, 180, 0);
							GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeDesno").localEulerAngles = new Vector3 (0, 0, 0);
							
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}

						if (imeObjekta == "PrivacyPolicy") {
							if (imeObjekta == imeObjektaProvera) {
							Debug.Log("PP!");
							audioSrc.PlaySoundEfect(mEffect,0);
							
							Application.OpenURL("https://studio.example/privacy-policy/");
							}
							GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeLevo").GetComponent<SpriteRenderer> ().sprite = sprajtovi [41];
							GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeDesno").GetComponent<SpriteRenderer> ().sprite = sprajtovi [41];
							GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeLevo").localEulerAngles = new Vector3 (0, 180, 0);
							GameObject.Find (imeObjekta).transform.FindChild ("SettingDugmeDesno").localEulerAngles = new Vector3 (0, 0, 0);
							
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}

						// Cycles the game background 1 to 8 and back to 1, so after 8 it loads
						// "Pozadine/1"; settings colliders are disabled for 0.2 seconds to absorb
						// a double tap.
						if (imeObjekta == imeObjektaProvera  && imeObjekta == "BackgroundOption") {
							audioSrc.PlaySoundEfect(mEffect, 0);
							StartCoroutine(SettingsColliders(0.2f));
							brojTeksture = brojTeksture + 1;
							if (brojTeksture > 8)
								brojTeksture = 1;
							Debug.Log("broj pozadine: " + brojTeksture);
							GameObject.Find("pozadina1").GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("Pozadine/"+brojTeksture.ToString());
							if (imeObjekta == imeObjektaProvera && imeObjekta != " ") {
						d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
						}
						}
				
						// Toggles the About panel: closing moves it up 100 units and pops, then
						// SetOption becomes Empty if the stack emptied or Settings otherwise;
						// opening moves it down 100 units and pushes its name.
						if (imeObjekta == "AboutOption") {
						audioSrc.PlaySoundEfect (mEffect, 0);
						StartCoroutine(SettingsColliders(0.2f));
						
							if (SetOption == MenuOptions.About) {
								if(stack.Count>0)
								stack.Pop ();
								aboutContainer.transform.Translate (0, 100, 0);
								
								if(stack.Count==0)
							SetOption = MenuOptions.Empty;
						else
								SetOption = MenuOptions.Settings;
							} else {
								SetOption = MenuOptions.About;
								aboutContainer.transform.Translate (0, -100, 0);
								stack.Push (aboutContainer.transform.name);
						}
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}

						// Toggles the jukebox panel by 40 units on the gallery page and 20000
						// units on the game page; the closing branch always returns SetOption to
						// Settings.
						if (imeObjekta == "JukeBoxOption") {
						
						audioSrc.PlaySoundEfect (mEffect, 0);
							
						StartCoroutine(SettingsColliders(0.2f));
							if (SetOption == MenuOptions.JukeBox) {
								stack.Pop ();
								
								if (scene == "GalleryPage") {
								JukeObj.transform.Translate (0, 40, 0);
							} else {
									
									JukeObj.transform.Translate (0, 20000, 0);
								}
								
								SetOption = MenuOptions.Settings;
							} else {
								SetOption = MenuOptions.JukeBox;
							if (scene == "GalleryPage") {
								JukeObj.transform.Translate (0, -40, 0);
							} else {
									
									JukeObj.transform.Translate (0, -20000, 0);
								}
								stack.Push (JukeObj.transform.name);
						}
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}

						// Toggles the cut panel with offsets of 35 on the gallery page and 10000
						// on the game page, mirrored exactly by vratiStranice and RunExitButton.
						if (imeObjekta == "CutOption") {
						
						audioSrc.PlaySoundEfect (mEffect, 0);
							
						StartCoroutine(SettingsColliders(0.2f));
							if (SetOption == MenuOptions.Cut) {
								stack.Pop ();
								
								if (scene == "GalleryPage") {
								CutObj.transform.Translate (0, 35, 0);
							} else {
									
									CutObj.transform.Translate (0, 10000, 0);
								}
								
								SetOption = MenuOptions.Settings;
							} else {
								SetOption = MenuOptions.Cut;
								if (scene == "GalleryPage") {
									CutObj.transform.Translate (0, -35, 0);
								} else {
									
									CutObj.transform.Translate (0, -10000, 0);
								}
								stack.Push (CutObj.transform.name);
						}
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}

						// Toggles the mode panel with offsets of 30 on the gallery page and 5000
						// on the game page.
						if (imeObjekta == "ModeOption") {
							
							audioSrc.PlaySoundEfect (mEffect, 0);
							
							StartCoroutine(SettingsColliders(0.2f));
							if (SetOption == MenuOptions.Mode) {
								stack.Pop ();
								
								if (scene == "GalleryPage") {
									ModeObj.transform.Translate (0, 30, 0);
								} else {
									
									ModeObj.transform.Translate (0, 5000, 0);
								}
								
								SetOption = MenuOptions.Settings;
							} else {
								SetOption = MenuOptions.Mode;
								if (scene == "GalleryPage") {
									ModeObj.transform.Translate (0, -30, 0);
								} else {
									
									ModeObj.transform.Translate (0, -5000, 0);
								}
								stack.Push (ModeObj.transform.name);
							}
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
						// Any object whose name contains "Oble" or "Ravne" stores that piece mode
						// in "Mode" and refreshes the check marks and mask through Setlook.
						if (imeObjekta.Contains ("Oble")) {
						if (imeObjekta == imeObjektaProvera) {
						PlayerPrefs.SetString("Mode","oble");
						Debug.Log(PlayerPrefs.GetString("Mode","oble"));
							Setlook();
						audioSrc.PlaySoundEfect (mEffect, 0);
						}
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
						if (imeObjekta.Contains ("Ravne")) {
							if (imeObjekta == imeObjektaProvera) {
							PlayerPrefs.SetString("Mode","ravne");
							Debug.Log(PlayerPrefs.GetString("Mode","oble"));
							Setlook();
							audioSrc.PlaySoundEfect (mEffect, 0);
						}
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}

						// Closes the panel with the video option by moving it up 100 units;
						// ExitBackOption does the same on the gallery page when ProVideo is set.
						if(imeObjekta=="dialogZatvoriS"){
							if (imeObjekta == imeObjektaProvera) {
							ProVideo=false;
							GameObject.Find("ProContainerSaVideoOpcijom").transform.Translate(0, 100, 0);
							}
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
						// Both video prompt close buttons move the prompt to (0,150,0), the same
						// position ExitBackOption uses.
						if(imeObjekta=="dialogZatvoriPV"){
							GameObject.Find("PitalicaVideo").transform.position=new Vector3(0,150,0);
						}
						if(imeObjekta=="dialogZatvoriPV1"){
							GameObject.Find("PitalicaVideo").transform.position=new Vector3(0,150,0);
						}
						
						// Pro, dialogZatvori and ProOption clear the phone picture flag and start
						// Share on a matching release, then undo their own press visual.
						if (imeObjekta == "Pro" || imeObjekta == "dialogZatvori" || imeObjekta == "ProOption") {
							if (imeObjekta == imeObjektaProvera) {
								audioSrc.PlaySoundEfect (mEffect, 0);

								if (SetPhoneImage == true) {
									SetPhoneImage = false;
								}
								StartCoroutine (Share ());
							}
							if (imeObjekta == "ProOption") {
								GameObject.Find(imeObjekta).transform.FindChild ("SettingDugmeCentar").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
								GameObject.Find(imeObjekta).transform.FindChild ("SettingDugmeDesno").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
								GameObject.Find(imeObjekta).transform.FindChild ("SettingDugmeLevo").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
							} else {
								GameObject.Find ("ProPhoto").GetComponent<SpriteRenderer>().enabled = false;
							}
						if (imeObjekta == imeObjektaProvera && imeObjekta != " ") {
						d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
						}
						}
							
						// The gallery button toggles the gallery panel through GalleryCall on any
						// release and swaps its sprites from 10/18 back to 11/19.
						if (imeObjekta == "Gallery") {
						audioSrc.PlaySoundEfect (mEffect, 0);
							if (SetPhoneImage) {
								SetPhoneImage = false;
							}
						
							GalleryCall ();
						
							GameObject.Find ("Gallery").GetComponent<SpriteRenderer> ().sprite = sprajtovi[11];
						GameObject.Find ("GalleryPhoto").GetComponent<SpriteRenderer> ().sprite = sprajtovi[19];
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
					
						// The market value is read again only on a matching release, but the store
						// page opens on any release over More or MoreD, using whatever value
						// market holds.
						if (imeObjekta == "More" || imeObjekta == "MoreD") {
							
							if (imeObjekta == "More") {
								GameObject.Find ("MorePhoto").GetComponent<SpriteRenderer> ().enabled = false;
							}
							if (imeObjekta == imeObjektaProvera) {
								market = PlayerPrefs.GetString ("market", "googleplay");
							}
							switch (market) {
							case "googleplay":
							{
								Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
								break;
							}
							case "samsung":
							{
								Application.OpenURL ("samsungapps://SellerDetail/SELLER_ID");
								break;
							}
							case "amazon":
							{
								Application.OpenURL ("http://www.amazon.com/gp/mas/dl/android?p=com.example.app1&showAll=1");
								break;
							}
							default :
							{
								Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
								break;
							}
							}
						if (imeObjekta == imeObjektaProvera && imeObjekta != " ") {
						d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
						}
						}
						
						// Closes the gallery panel: it moves GalObj back up 10 units, returns the
						// photo panel to x -25.33 and releases the overlay collider.
						if (imeObjekta == "CloseGallery") {
							SetOption = MenuOptions.Empty;
							GalObj.transform.Translate (0, +10, 0);
							GalleryPhotoObj.transform.position = new Vector3(-25.33f,  GalleryPhotoObj.transform.position.y, GalleryPhotoObj.transform.position.z);
							EnableDisableTrans (false);
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
						
						if (imeObjekta == "CloseMoreGames") {
							SetOption = MenuOptions.Empty;
							MoreObj.transform.Translate (0, +20, 0);
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
						
					// Only the right-hand part is restored to white when the release matches; the
					// centre and left parts are restored on any release.
					if (imeObjekta == "ProButtonS") {
					Debug.Log("Kupljeno!");
							if (imeObjekta == imeObjektaProvera) {
					GameObject.Find (imeObjekta).transform.FindChild ("greenDesno").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
								}
					GameObject.Find (imeObjekta).transform.FindChild ("greenCentar").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
					GameObject.Find (imeObjekta).transform.FindChild ("greenLevo").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
							if (imeObjekta == imeObjektaProvera && imeObjekta != " ") {
					d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
						}
					}
					
					if (imeObjekta == "ProVersion") {
							if (imeObjekta == imeObjektaProvera) {
					audioSrc.PlaySoundEfect (mEffect, 0);
					
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app3.pro");
					}
					GameObject.Find (imeObjekta).transform.FindChild ("greenDesno").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
					GameObject.Find (imeObjekta).transform.FindChild ("greenCentar").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
					GameObject.Find (imeObjekta).transform.FindChild ("greenLevo").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
							if (imeObjekta == imeObjektaProvera && imeObjekta != " ") {
					d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
						}
					}

					if (imeObjekta == "ProVersionS") {
						GameObject.Find ("ProVersionS").transform.FindChild ("greenDesno").GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1);
						GameObject.Find ("ProVersionS").transform.FindChild ("greenCentar").GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1);
						GameObject.Find ("ProVersionS").transform.FindChild ("greenLevo").GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1);
						if (imeObjekta == imeObjektaProvera) {
							Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app4.pro");
						}
						if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
						}
					}

						// This button unlocks the current picture itself: on a matching release
						// with a video available it saves the "slika" key as unlocked and hides
						// "Kupi" on "down/slika" plus the number before showing the video.
						if (imeObjekta == "WatchButton") {
					
							string objWatchVideo="PitalicaVideo/WatchButton/watchvideo1";
					string objNoWatchVideo="PitalicaVideo/WatchButton/watchvideo2";
							if(imeObjekta == imeObjektaProvera && AD_tools.imaRewardVideo==true){
					GameObject.Find(objWatchVideo).GetComponent<TextMesh>().text="Watch video";
					GameObject.Find(objNoWatchVideo).GetComponent<TextMesh>().text="to unlock the puzzle";
					
					redniBrojSlike=ParseFast(PlayerPrefs.GetString("NazivSlike","1"));
					
					GameObject.Find("PitalicaVideo").transform.Translate(0,150,0);
					string ime="down/slika"+redniBrojSlike.ToString();
					string imeSlajdova="slika"+redniBrojSlike.ToString();
					// With "NazivSlike" of "5", the key "slika5" becomes "otkljucan" and
					// "down/slika5" loses its "Kupi" mark.
					PlayerPrefs.SetString(imeSlajdova,"otkljucan");
					GameObject.Find(ime).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled=false;
					AD_tools.PrikaziRewardVideo();

						}else{
							GameObject.Find(objWatchVideo).GetComponent<TextMesh>().text="No video";
							GameObject.Find(objNoWatchVideo).GetComponent<TextMesh>().text="Locked puzzle";
							
						}
					}
					
					// Jukebox entries are named "PlayMusic" plus a 1-based number, 9 characters
					// before it; if the matching "SongData" entry shows its "NijeKupljeno" child,
					// the game page goes to the gallery's purchase path and the gallery page only
					// logs.
					if (imeObjekta.Contains ("PlayMusic")) {
						if(GameObject.Find("SongData"+(int.Parse(imeObjekta.Remove(0,9)))).transform.FindChild("NijeKupljeno").transform.GetComponent<Renderer>().isVisible){
							if(scene=="GamePage"){
								Application.LoadLevel("GalleryPage");
								GalleryScene.Kupi=true;
							}else
							{
								Debug.Log("Poziv za pro");
							}
						}
						else{
					Debug.Log(int.Parse(imeObjekta.Remove(0,9)));

							// The audio script and the "SongNum" preference use zero-based
							// numbers, so "PlayMusic3" plays and saves song 2.
							audioSrc.SetNewSong (int.Parse(imeObjekta.Remove(0,9))-1);
					PlayerPrefs.SetInt("SongNum",int.Parse(imeObjekta.Remove(0,9))-1);
						}
					if (imeObjekta == imeObjektaProvera && imeObjekta != " ") {
						d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
					}
					}
					
					// The return on a mismatch leaves Update for this frame, so the handlers after
					// this one and the back key check do not run on that frame.
					if (imeObjekta == "MusicEffect") {
							// The music toggle follows the saved "Sound" string rather than
							// bSound, and writes both the preference and the visual so the next
							// scene starts in the same state.
							if (imeObjekta != imeObjektaProvera) {
							return;
							}
						audioSrc.PlaySoundEfect (mEffect, 0);
						
						if (PlayerPrefs.GetString ("Sound", "OFF") == "ON") {
						audioSrc.PlayBackGroundMusic (false);
						PlayerPrefs.SetString ("Sound", "OFF");
						
						musicSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer>().sprite = sprajtovi[40];
						musicSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer>().sprite = sprajtovi[40];
						musicSpr.transform.FindChild("musicIcon").GetComponent<SpriteRenderer>().sprite = sprajtovi[5];
						bSound=false;	
						musicSpr.transform.FindChild("SettingDugmeLevo").transform.localEulerAngles=new Vector3(0,0,0);
						musicSpr.transform.FindChild("SettingDugmeDesno").transform.localEulerAngles=new Vector3(0,180,0);
						
						} else {
						audioSrc.PlayBackGroundMusic (true);
						
						PlayerPrefs.SetString ("Sound", "ON");
						
						musicSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer>().sprite = sprajtovi[41];
						musicSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer>().sprite = sprajtovi[41];
						musicSpr.transform.FindChild("musicIcon").GetComponent<SpriteRenderer>().sprite = sprajtovi[4];
						bSound=true;
						musicSpr.transform.FindChild("SettingDugmeLevo").transform.localEulerAngles=new Vector3(0,180,0);
						musicSpr.transform.FindChild("SettingDugmeDesno").transform.localEulerAngles=new Vector3(0,0,0);
						}
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
					
					// Toggles sound effects from the saved "Effect" string, again returning early
					// from Update when the release does not match.
					if (imeObjekta == "SoundEffect") {
							if (imeObjekta != imeObjektaProvera) {
							return;
						}
						if (PlayerPrefs.GetString ("Effect", "ON") == "ON") {
						
						PlayerPrefs.SetString ("Effect", "OFF");
						
						soundSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer>().sprite = sprajtovi[40];
						soundSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer>().sprite = sprajtovi[40];
						soundSpr.transform.FindChild("soundicon").GetComponent<SpriteRenderer>().sprite =sprajtovi[3];
							mEffect=false;
						soundSpr.transform.FindChild("SettingDugmeLevo").transform.localEulerAngles=new Vector3(0,0,0);
						soundSpr.transform.FindChild("SettingDugmeDesno").transform.localEulerAngles=new Vector3(0,180,0);
					
					} else {
						PlayerPrefs.SetString ("Effect", "ON");
						
						soundSpr.transform.FindChild("SettingDugmeLevo").GetComponent<SpriteRenderer>().sprite = sprajtovi[41];
						soundSpr.transform.FindChild("SettingDugmeDesno").GetComponent<SpriteRenderer>().sprite = sprajtovi[41];
						soundSpr.transform.FindChild("soundicon").GetComponent<SpriteRenderer>().sprite = sprajtovi[2];
							mEffect=true;
						// The confirmation click is played with true after enabling, so it sounds
						// even though mEffect was false when the button was pressed.
						audioSrc.PlaySoundEfect(true, 0);
						soundSpr.transform.FindChild("SettingDugmeLevo").transform.localEulerAngles=new Vector3(0,180,0);
						soundSpr.transform.FindChild("SettingDugmeDesno").transform.localEulerAngles=new Vector3(0,0,0);
						
					}
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
						
					
						// Confirming the dialog quits on the gallery page or whenever izlaz is
						// true; otherwise it loads ChangeScene through RunNewScene.
						if (imeObjekta == "yesButton") {
							if (imeObjekta == imeObjektaProvera) {
							audioSrc.PlaySoundEfect (mEffect, 0);
							
							Debug.Log ("Yes!");
							if (scene == "GalleryPage" || izlaz == true) {
								Application.Quit ();
							} else {
								RunNewScene ();
							}
						}
							GameObject.Find(imeObjekta).transform.FindChild("SetWall1").GetComponent<SpriteRenderer>().sprite=sprajtovi[41];
							GameObject.Find(imeObjekta).transform.FindChild("SetWall2").GetComponent<SpriteRenderer>().sprite=sprajtovi[41];
							GameObject.Find(imeObjekta).transform.FindChild("SetWall1").localEulerAngles=new Vector3(0,180,0);
							GameObject.Find(imeObjekta).transform.FindChild("SetWall2").localEulerAngles=new Vector3(0,0,0);
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
						
						// Declining closes the dialog, and when the text was the restart or home
						// prompt it also pops the "home" or "restart" entry; on the gallery page
						// it keeps the overlay collider when that entry was on top.
						if (imeObjekta == "NoButton") {
							if (imeObjekta == imeObjektaProvera) {
							audioSrc.PlaySoundEfect (mEffect, 0);
							
							Debug.Log ("No!");
							ExitSetUp (false);
							// The prompt kind is found by comparing the displayed text with
							// localized nodes 22 and 21 plus "?", so changing how that text is
							// built would break this test.
							if (GameObject.Find ("ExitText").GetComponent<TextMesh> ().text == Lokalizacija.xmlHolder.ChildNodes [22].InnerText.Replace ("\\n", " ") + "?" || GameObject.Find ("ExitText").GetComponent<TextMesh> ().text == Lokalizacija.xmlHolder.ChildNodes [21].InnerText.Replace("\\n", " ") + "?") {
							
							if(stack.Count>0 && (stack.Peek()=="home" || stack.Peek()=="restart")){
								if(scene=="GalleryPage"){
									EnableDisableTrans(true);
								}
								if(stack.Count>0)
									stack.Pop();
								Debug.Log("Ovde 1");
							}
							else{
								fromBackKey=true;
								if(stack.Count>0)
									stack.Pop();
							if(scene=="GalleryPage")
								EnableDisableTrans(false);
							Debug.Log("Ovde 2");

							}	
							}
							// SetOption is rebuilt from the stack top and the dialog text goes
							// back to node 55, the plain exit question; izlaz true means the next
							// yes quits.
							SetOption = GetLastState ();

						GameObject.Find ("ExitText").GetComponent<TextMesh> ().text = Lokalizacija.xmlHolder.ChildNodes [55].InnerText.Replace ("\\n", " ") + "?";
						if (scene == "GamePage") {
							GameObject.Find ("EndObjectBack").GetComponent<MeshCollider> ().enabled = true;
						}
						izlaz = true;
					}
							GameObject.Find(imeObjekta).transform.FindChild("SetWall1").GetComponent<SpriteRenderer>().sprite=sprajtovi[41];
							GameObject.Find(imeObjekta).transform.FindChild("SetWall2").GetComponent<SpriteRenderer>().sprite=sprajtovi[41];
							GameObject.Find(imeObjekta).transform.FindChild("SetWall1").localEulerAngles=new Vector3(0,180,0);
							GameObject.Find(imeObjekta).transform.FindChild("SetWall2").localEulerAngles=new Vector3(0,0,0);
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
						
						
						
						// The exit button and CloseExitSetup route through ExitBackOption on a
						// matching release and always get their released sprite 39 back.
						if (imeObjekta == "DugmeZaIzlaz" || imeObjekta == "CloseExitSetup") {
							if (imeObjekta == imeObjektaProvera) {
							audioSrc.PlaySoundEfect (mEffect, 0);
							Debug.Log ("Dugme za izlaz kliknuto");
							DisableExit = false;
							ExitBackOption ();
							if (SetPhoneImage == true) {
								SetPhoneImage = false;
							}
						}
							GameObject.Find("DugmeZaIzlaz").transform.GetComponent<SpriteRenderer>().sprite=sprajtovi[39];
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						}
					
					// Same About toggle as AboutOption, reached from the corner about button, but
					// only on a matching release.
					if (imeObjekta == "aboutButton") {
							if (imeObjekta == imeObjektaProvera) {

							audioSrc.PlaySoundEfect (mEffect, 0);
							
							StartCoroutine(SettingsColliders(0.2f));
							if (SetOption == MenuOptions.About) {
								if(stack.Count>0)
									stack.Pop ();
								aboutContainer.transform.Translate (0, 100, 0);
								
								if(stack.Count==0)
								SetOption = MenuOptions.Empty;
							else
								SetOption = MenuOptions.Settings;
							} else {
								SetOption = MenuOptions.About;
								
								aboutContainer.transform.Translate (0, -100, 0);
							
							stack.Push (aboutContainer.transform.name);
						}
							}
							GameObject.Find("aboutButton").transform.GetComponent<SpriteRenderer>().sprite=sprajtovi[39];
							if(imeObjekta == imeObjektaProvera && imeObjekta!=" "){
							d_k.ButtonClick("PodesiScenuDugmici***"+imeObjekta);
						}
						} 
						#region CornerParent
						// Corner filter toggle: turning it on first re-shows every hidden piece
						// and turns the edge filter off, then hides and disables every enabled
						// piece whose name is not in Puzzle.ivica; turning it off re-shows all
						// pieces.
						if (imeObjekta == imeObjektaProvera  && imeObjekta == "CornerOption") {
							audioSrc.PlaySoundEfect(mEffect, 0);
							
							straniceActive = !straniceActive;
							if (GameObject.FindGameObjectsWithTag("PuzzlePiece").Length > 0) {
								
								if (straniceActive == true) {
									// The piece list is fetched again on each loop test and each
									// access, so the order returned by FindGameObjectsWithTag must
									// stay the same within one frame.
									for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length;i++) {
										if(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled==false){
											GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled=true;
											GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled=true;
										}
									}
									straniceActive = true;
									iviceActive=false;
									GameObject.Find("EdgeOption").transform.FindChild("LED").GetComponent<SpriteRenderer>().enabled=false;
									GameObject.Find("EdgeOption").transform.FindChild("Slika").GetComponent<SpriteRenderer>().sprite= sprajtovi[43];
								}
								
								// Runs right after the re-show pass when the filter is on, so only
								// pieces listed in ivica stay visible and clickable.
								if (straniceActive == true) {
									for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++) {
										if (!(GameObject.Find ("empty_LevelControl").GetComponent<Puzzle> ().ivica.Contains (GameObject.FindGameObjectsWithTag ("PuzzlePiece") [i].transform.name))) {
											if(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled==true){
												GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled=false;
												GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled=false;
											}																	
										}
									}
									GameObject.Find ("CornerOption").transform.FindChild ("LED").GetComponent<SpriteRenderer> ().enabled = true;
									GameObject.Find ("CornerOption").transform.FindChild ("Slika").GetComponent<SpriteRenderer> ().sprite = sprajtovi [44];
								}
								
								
								else {
									for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++) {
										if(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled==false){
											GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled=true;
											GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled=true;
									}
									}
									GameObject.Find ("CornerOption").transform.FindChild ("LED").GetComponent<SpriteRenderer> ().enabled = false;
									GameObject.Find ("CornerOption").transform.FindChild ("Slika").GetComponent<SpriteRenderer> ().sprite = sprajtovi [45];
								}
							}
							if (imeObjekta == imeObjektaProvera  && imeObjekta!=" ") {
							d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
						}
						}
						#endregion
						#region Stranice parent
						// Edge filter toggle with the same structure, keeping only pieces whose
						// names are in Puzzle.saStrane and turning the corner filter off.
						if (imeObjekta == imeObjektaProvera  && imeObjekta == "EdgeOption") {
							audioSrc.PlaySoundEfect(mEffect, 0);
							int s=0;
							iviceActive = !iviceActive;
							if (GameObject.FindGameObjectsWithTag("PuzzlePiece").Length > 0) {
								
								if (iviceActive == true) {
									Debug.Log("Aktivan je help");
									for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++) {
									
										if(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled==false){
											GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled=true;
											GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled=true;
										}
									}
									iviceActive = true;
									straniceActive=false;
									GameObject.Find ("CornerOption").transform.FindChild ("LED").GetComponent<SpriteRenderer> ().enabled = false;
									GameObject.Find ("CornerOption").transform.FindChild ("Slika").GetComponent<SpriteRenderer> ().sprite = sprajtovi [45];
								}
								if (iviceActive == true) {
									for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++) {
										Debug.Log(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.name);
										if (!(GameObject.Find ("empty_LevelControl").GetComponent<Puzzle> ().saStrane.Contains (GameObject.FindGameObjectsWithTag ("PuzzlePiece") [i].transform.name))) {
											if(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled==true){
												GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled=false;
												GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled=false;
											}
											// s counts every piece outside saStrane, whether or
											// not it was already hidden, and is used only in the
											// log below.
											s=s+1;
										}
									}
									GameObject.Find ("EdgeOption").transform.FindChild ("LED").GetComponent<SpriteRenderer> ().enabled = true;
									GameObject.Find ("EdgeOption").transform.FindChild ("Slika").GetComponent<SpriteRenderer> ().sprite = sprajtovi [42];
								}
								
								
								else {
									for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++) {
										if(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled==false){
											GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled=true;
											GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled=true;
											
									}
									}
									GameObject.Find ("EdgeOption").transform.FindChild ("LED").GetComponent<SpriteRenderer> ().enabled = false;
									GameObject.Find ("EdgeOption").transform.FindChild ("Slika").GetComponent<SpriteRenderer> ().sprite = sprajtovi [43];
								}
							}
							Debug.Log("Ivice "+s);
							if (imeObjekta == imeObjektaProvera  && imeObjekta!=" ") {
							d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
						}
						}
						#endregion
						#region HintOption
						// Hint toggle: it always closes the left menu first, then flips EOpen; the
						// picture is shown when EOpen is now true or the hint LED was off,
						// otherwise hidden.
						if (imeObjekta == imeObjektaProvera  && imeObjekta == "HintOption") {
							ZatvoriLevo();
							CloseBTN.SetActive(false);
							EOpen = !EOpen;
							if (EOpen || (GameObject.Find ("HintOption").transform.FindChild ("LED").GetComponent<SpriteRenderer> ().enabled == false)) {
								
								(GameObject.Find ("HintOption").transform.FindChild ("LED").GetComponent<SpriteRenderer> ()).enabled = true;
								(GameObject.Find ("HintOption").transform.FindChild ("Slika").GetComponent<SpriteRenderer> ()).sprite = sprajtovi [46];
								pozadina.SetActive (true);
								pozadina.GetComponent<Renderer> ().material.mainTexture = IMG;
							} else {
								(GameObject.Find ("HintOption").transform.FindChild ("LED").GetComponent<SpriteRenderer> ()).enabled = false;
								(GameObject.Find ("HintOption").transform.FindChild ("Slika").GetComponent<SpriteRenderer> ()).sprite = sprajtovi [47];
								pozadina.SetActive (false);
								pozadina.GetComponent<Renderer> ().material.mainTexture = null;
							}
							audioSrc.PlaySoundEfect (mEffect, 0);
							if (imeObjekta == imeObjektaProvera  && imeObjekta!=" ") {
							d_k.ButtonClick ("PodesiScenuDugmici***" + imeObjekta);
						}
						}
						#endregion
					
			}
			
			// Editor-only shortcut: pressing L clears every saved preference.
			if (Application.isEditor && Input.GetKeyDown (KeyCode.L)) {
				PlayerPrefs.DeleteAll ();
			}
			
			// Unity maps the Android back button to KeyCode.Escape, so the hardware back key and
			// the on-screen exit button share ExitBackOption.
			if (Input.GetKeyDown (KeyCode.Escape)) {  

				ExitBackOption ();
				Debug.Log ("Back!!!!");
			}
		}

		/// <summary>
		/// Handles one back step, checking in order: the video option panel, the video prompt, the
		/// gallery start menu, the side menus, the About panel, and finally the exit dialog or
		/// RunExitButton; only the first matching case acts.
		/// </summary>
		private void ExitBackOption(){
						if ((scene == "GamePage" && GameObject.Find("HomeOption").GetComponent<Collider>().enabled) || (scene == "GalleryPage" && GameObject.Find("down").GetComponent<Collider>().enabled)) {
							if (imeObjekta != "DugmeZaIzlaz" && imeObjekta != "CloseExitSetup") {
								audioSrc.PlaySoundEfect (mEffect, 0);
							
							}
						}
				// The video option panel is closed only on the gallery page, by moving it up 100
				// units.
				if(ProVideo==true && scene=="GalleryPage"){
					ProVideo=false;
					GameObject.Find("ProContainerSaVideoOpcijom").transform.Translate(0, 100, 0);

				}else if(pitalicaVideo==true){
					Debug.Log("Izadnji pitalica!");
					pitalicaVideo=false;
					GameObject.Find("PitalicaVideo").transform.position=new Vector3(0,150,0);
				}else if (stack.Count == 0 && scene == "GalleryPage" && introScene==false) {
					// With nothing stacked on the gallery page and the start menu showing, back
					// closes the start menu, re-enables gallery input through setP and marks the
					// intro state again.
					PlayerPrefs.SetString("Staza","nema");

					GameObject.Find("StartMenuChoose").SetActive(false);
							GLskript.setP(true);
							EnableDisableTrans (false);
					introScene=true;
					if (SetPhoneImage == true) {
						SetPhoneImage = false;
					}
				} else if (stack.Count == 0 && scene == "GamePage" && (edgeIsOpen || optionIsOpen)) {
							// With nothing stacked on the game page, back closes the left menu if
							// it is open, otherwise the right menu.
							if (edgeIsOpen) {
								if (stack.Count <= 0 && optionIsOpen==false) {
									EnableDisableTrans (false);
								}
								GameObject.Find("OptionMenuEdges").transform.Translate(-2.2f,0,0);
								GameObject.Find("PlaytCutsOptions").transform.eulerAngles=new Vector3(0,0,0);
								edgeIsOpen=false;
							}else if (optionIsOpen) {
									if (stack.Count <= 0 && edgeIsOpen==false) {
									EnableDisableTrans (false);
									}
									GameObject.Find("SettingsContainerOptions").transform.Translate(-2.3f,0,0);
									optionIsOpen=false;
							}
				}
				else if(aboutActive==true || SetOption == MenuOptions.About){
						// Closes the About panel by moving it up 100 units and popping once;
						// SetOption becomes Empty if nothing else is stacked, otherwise Settings.
						aboutContainer.transform.Translate (0, 100, 0);
						aboutActive=false;
						if(stack.Count>0)
							stack.Pop ();
						
						if(stack.Count==0)
							SetOption = MenuOptions.Empty;
						else
							SetOption = MenuOptions.Settings;
			
		}else {
					// The final branch does nothing while DisableExit is set, which ExitButtonRest
					// keeps true for 0.25 seconds after each release.
					if (DisableExit == false) {
						Debug.Log("Back dugme!");
						if (SetOption == MenuOptions.Empty && exitTime == false) {
							if(scene=="GalleryPage"){
								 fromBackKey=true;
								GameObject.Find("ExitText").GetComponent<TextMesh>().text=Lokalizacija.xmlHolder.ChildNodes [55].InnerText.Replace ("\\n", " ")+"?";
								ExitSetUp(true);
							}
							if(scene=="GamePage"){

								// On the game page with no move made yet, back loads the gallery
								// at once; after a move it asks first using localized node 54,
								// whose exact text RunNewScene later checks to set
								// GalleryScene.Pobeda.
								if (Puzzle.madeMove==false) {		
									ChangeScene="GalleryPage";
									RunNewScene();
									return;
								}else if (exitTime == false) {
									ExitSetUp (true);
									ChangeScene = "GalleryPage";
									GameObject.Find("ExitText").GetComponent<TextMesh>().text=(Lokalizacija.xmlHolder.ChildNodes [54].InnerText.Replace ("\\n", " ")+"?");
								}
								GameObject.Find ("ExitText").GetComponent<TextMesh> ().text = Lokalizacija.xmlHolder.ChildNodes [54].InnerText.Replace ("\\n", " ") + "?";
								if(scene=="GamePage"){
									GameObject.Find ("EndObjectBack").GetComponent<MeshCollider> ().enabled = true;
								}
								izlaz=false;
							}
						} else if (SetOption == MenuOptions.Empty && exitTime == true) {
							ExitSetUp (false);
						}else if(checkBackButton==true){
						// Any other back press, with a panel open, closes the top panel through
						// RunExitButton unless a previous run has not finished its delay.
						StartCoroutine (RunExitButton (0.3f));
								}
					}
				}
			}

		
		
		/// <summary>
		/// Applies the selected language through the Jezici component on "Language", saves the
		/// index and then refreshes the image labels that text localization does not cover.
		/// </summary>
		void PodesiJezik ()
		{
			Jezici jezici = (Jezici)GameObject.Find ("Language").transform.GetComponent (typeof(Jezici));
			jezici.Lokalizuj (iIzabraniJezik);
			PlayerPrefs.SetInt ("Jezik", iIzabraniJezik);
			SetJezik_slika ();
		}
		
		/// <summary>
		/// Image labels tagged "Jezik_slika" are shown only for languages 19 and 15, with textures
		/// from two fixed Resources folders; for every other language their renderers are disabled.
		/// </summary>
		void SetJezik_slika ()
		{
		
			tekstSlika = GameObject.FindGameObjectsWithTag ("Jezik_slika");
			foreach (GameObject go in tekstSlika) {
				// The suffix is built by plain concatenation, so "Q_MUSIC" with music on loads
				// "Q_MUSICON" and "Q_LEVEL" at level 3 loads "Q_LEVEL_MEDIUM"; any level outside 2
				// to 5 uses "_VERY_EASY".
				string sound= PlayerPrefs.GetString ("Sound", "OFF") == "ON" ? "ON" : "OFF";
				string level = "_VERY_EASY";
				
				if (iLevel == 2) {
						level = "_EASY";
				} else if (iLevel == 3) {
						level = "_MEDIUM";
				} else if (iLevel == 4) {
						level = "_HARD";
				} else if (iLevel == 5) {
						level = "_VERY_HARD";
				}
				go.transform.GetComponent<Renderer> ().enabled = true;
				// Renderers were just enabled, so in these two languages an object whose name
				// matches none of the listed labels stays visible with its current texture.
				if (iIzabraniJezik == 19) {
						if (go.name == "Q_MUSIC") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/thai_menu/"+go.transform.name+sound);
						} if (go.name == "Q_LEVEL") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/thai_menu/"+go.transform.name+level);
						} if (go.name == "Q_LANG") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/thai_menu/"+go.transform.name);
						}if (go.name == "Q_RESTORE") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/thai_menu/"+go.transform.name);
						}if (go.name == "Q_BUY") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/thai_menu/"+go.transform.name);
						}if (go.name == "Q_BUY2") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/thai_menu/"+go.transform.name);
						}if (go.name == "Q_BuyAll") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/thai_menu/"+go.transform.name);
						}if (go.name == "Q_BuyOne") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/thai_menu/"+go.transform.name);
						}if (go.name == "Q_PriceAll") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/thai_menu/"+go.transform.name);
						}if (go.name == "Q_PriceOne") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/thai_menu/"+go.transform.name);
						}if (go.name == "Q_RemoveAdds") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/thai_menu/"+go.transform.name);
						}
					
				} else if (iIzabraniJezik == 15) {
						if (go.name == "Q_MUSIC") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/arapski_menu/"+go.transform.name+sound);
						} if (go.name == "Q_LEVEL") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/arapski_menu/"+go.transform.name+level);
						} if (go.name == "Q_LANG") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/arapski_menu/"+go.transform.name);
						}if (go.name == "Q_RESTORE") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/arapski_menu/"+go.transform.name);
						}if (go.name == "Q_BUY") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/arapski_menu/"+go.transform.name);
						}if (go.name == "Q_BUY2") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/arapski_menu/"+go.transform.name);
						}if (go.name == "Q_BuyAll") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/arapski_menu/"+go.transform.name);
						}if (go.name == "Q_BuyOne") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/arapski_menu/"+go.transform.name);
						}if (go.name == "Q_PriceAll") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/arapski_menu/"+go.transform.name);
						}if (go.name == "Q_PriceOne") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/arapski_menu/"+go.transform.name);
						}if (go.name == "Q_RemoveAdds") {
					go.GetComponent<Renderer>().material.mainTexture=(Texture)Resources.Load("prevodi/arapski_menu/"+go.transform.name);
						}
					
				} 
				else {
					
				go.transform.GetComponent<Renderer> ().enabled = false;
					
					
				}
				}
			
		}

		
		/// <summary>
		/// Shows only the TextMesh for iLevel, using the very easy one for values outside 1 to 5,
		/// then saves the level and refreshes the image labels; if any step throws, for example
		/// with an unassigned field, it falls back to level 1.
		/// </summary>
		void PodesiLevel ()
		{
		try {
			TextMesh levVE = GT_LEVEL_VERY_EASY;
			TextMesh lev = GT_LEVEL_EASY;
			TextMesh levM = GT_LEVEL_MID;
			TextMesh levH = GT_LEVEL_HARD;
			TextMesh levVH = GT_LEVEL_VERY_HARD;
			
			levVE.GetComponent<Renderer> ().enabled = false;
			lev.GetComponent<Renderer> ().enabled = false;
			levM.GetComponent<Renderer> ().enabled = false;
			levH.GetComponent<Renderer> ().enabled = false;
			levVH.GetComponent<Renderer> ().enabled = false;
			
			// Every renderer was disabled first, so exactly one label is visible after this
			// switch.
			switch (iLevel) {
			case 1:
				levVE.GetComponent<Renderer> ().enabled = true;
				break;
			case 2:
				lev.GetComponent<Renderer> ().enabled = true;
				break;
			case 3:
				levM.GetComponent<Renderer> ().enabled = true;
				break;
			case 4:
				levH.GetComponent<Renderer> ().enabled = true;
				break;
			case 5:
				levVH.GetComponent<Renderer> ().enabled = true;
				break;
			default:
				levVE.GetComponent<Renderer> ().enabled = true;
				break;
			}
			PlayerPrefs.SetInt ("PuzzleLEvel", iLevel);
			SetJezik_slika ();
		} catch {
			TextMesh gtLevel = GT_LEVEL_VERY_EASY;
			
			gtLevel.GetComponent<Renderer> ().enabled = true;
			iLevel = 1;
			PlayerPrefs.SetInt ("PuzzleLEvel", iLevel);
		}
		}
		
		/// <summary>
		/// Saves "ON" or "OFF" under "Sound" and switches which of sd and sn is rendered; if that
		/// throws, it shows "GT_SOUND_ON" and saves "ON" instead.
		/// </summary>
		void PodesiMuziku (bool _bSound)
		{
		try {
			string sPom = "OFF";
			if (_bSound) {
					sPom = "ON";
					sd.GetComponent<Renderer> ().enabled = true;
					sn.GetComponent<Renderer> ().enabled = false;
				} else {
					sd.GetComponent<Renderer> ().enabled = false;
					sn.GetComponent<Renderer> ().enabled = true;
				}
			PlayerPrefs.SetString ("Sound", sPom);
			Debug.Log (sPom);
		} catch {
			// The fallback looks the label up by name, so "GT_SOUND_ON" must be active in the
			// scene or this lookup throws in turn.
			TextMesh gtSound = (TextMesh)GameObject.Find ("GT_SOUND_ON").GetComponent (typeof(TextMesh));
			gtSound.GetComponent<Renderer> ().enabled = true;
			
			PlayerPrefs.SetString ("Sound", "ON");
		}
		SetJezik_slika ();
		}
		
		/// <summary>
		/// Flips bDown and bUp together; when bUp turns false the overlay is shown with its
		/// collider, and the timer is reset to 0 or parked at 20 to match.
		/// </summary>
		void ActivateSettings ()
		{
		Debug.Log ("zmaj kliknut");
		bDown = !bDown;
		bUp = !bUp;
		if (bUp == true) {
				trans.GetComponent<Renderer> ().enabled = false;
				trans.GetComponent<Collider> ().enabled = false;
				Debug.Log (MENI.transform.position);
			
			} else {
				trans.GetComponent<Renderer> ().enabled = true;
				trans.GetComponent<Collider> ().enabled = true;
				Debug.Log (MENI.transform.position);
			}
		if (bDown) {
				vremeZadrskeZmajMenija = 0.0f;
			} else {
			vremeZadrskeZmajMenija = 20.0f;
			}
		
		}
		
		/// <summary>
		/// Static helper that ignores brojKomada and only asks PomeranjeStranice, found through the
		/// main camera, to refresh its slider.
		/// </summary>
		public static void PodesiIzbor (int brojKomada)
		{
		GameObject.Find ("Main Camera").GetComponentInParent<PomeranjeStranice>().PodesiSlajder ();
		}
		
		

		
		/// <summary>
		/// Closes every stacked panel in order from the top by moving each back by the same amount
		/// its open handler moved it, then sets SetOption to Empty; "photo", "home", "restart" and
		/// unknown names are popped without moving anything.
		/// </summary>
		void vratiStranice (bool settings)
		{
		while (stack.Count > 0) {
				string pop = stack.Pop ();
				switch (pop) {
					
				case "ProContainer":
				proObj.transform.Translate (0, 100, 0);
					EnableDisableTrans (false);
					break;
				case "ModeContainer":
					if (scene == "GalleryPage") {
							ModeObj.transform.Translate (0, 30, 0);
						} else {
						ModeObj.transform.Translate (0, 5000, 0);
						}
					break;
				case "GalleryContainer":
				GalObj.transform.Translate (0, +10, 0);
					GalleryPhotoObj.transform.position = new Vector3(-25.33f,  GalleryPhotoObj.transform.position.y, GalleryPhotoObj.transform.position.z);
					EnableDisableTrans (false);
					break;
				case "MoreGamesContainer":
						if (scene == "GamePage") {
							EnableDisableTrans (true);
							GameObject.Find ("More").GetComponent<SpriteRenderer> ().enabled = true;
						}
					if (scene == "GalleryPage") {
					MoreObj.transform.Translate (0, +20, 0);
					} else {
					MoreObj.transform.Translate (0, +20, 0);
						}
					break;
				case "CutContainer":
						if (scene == "GalleryPage") {
							CutObj.transform.Translate (0, 35, 0);
						} else {
							CutObj.transform.Translate (0, 10000, 0);
						}
					break;
				case "HelpGamesContainer":
						HelpObj.transform.Translate (0, 60, 0);
					break;
				case "BackgroundGamesContainer":
						if (scene == "GalleryPage") {
						BackObj.transform.Translate (0, 45, 0);
					} else {
							BackObj.transform.Translate (0, 20, 0);
						}
					break;
				case "JukeBoxGamesContainer":
						if (scene == "GalleryPage") {
							JukeObj.transform.Translate (0, 40, 0);
						} else {
							JukeObj.transform.Translate (0, 20000, 0);
						}
					break;
				case "AboutContainer":
					aboutContainer.transform.Translate(0, 100, 0);
					break;
				// The settings panel is reset and animated back up only when settings is true;
				// with false its entry is popped but the panel stays where it is.
				case "settings":
						if (settings == true) {
							AnimationSettings.Reset ();
							EnableDisableTrans (false);
							SettingsObj.transform.position = new Vector3 (SettingsObj.transform.position.x, pocetakY, SettingsObj.transform.position.z);
							
							
							AnimationSettings.pocniAnimacijuNaDole = false;
							AnimationSettings.pocniAnimacijuNaGore = true;
							AnimationSettings.pocniAnimacijuNaDoleObrnuto = false;
						}
					break;
				default:
						break;
				}
			}
		SetOption = MenuOptions.Empty;
		}
		
		/// <summary>
		/// Maps the stack top to a MenuOptions value; an empty stack, and tops such as "photo",
		/// "home", "restart", "CutContainer" or "JukeBoxGamesContainer", all give Empty.
		/// </summary>
		private MenuOptions GetLastState ()
		{
		if (stack.Count > 0) {
				string peek = stack.Peek ();
				switch (peek) {
				case "ProContainer":
					return MenuOptions.Pro;
				case "ModeContainer":
					
					return MenuOptions.Mode;
				case "GalleryContainer":
					
					return MenuOptions.Gallery;
				case "MoreGamesContainer":
					return MenuOptions.More;
				case "AboutContainer":
					
					return MenuOptions.About;
					case "settings":
					return MenuOptions.Settings;
			
				default:
					return MenuOptions.Empty;
				}
			} else
				return MenuOptions.Empty;
		}
		
		/// <summary>
		/// The overlay renderer stays off in both cases, so trans acts as an invisible collider
		/// that blocks rays to what lies behind it while vred is true; bUp records the same value.
		/// </summary>
		public void EnableDisableTrans (bool vred)
		{
			bUp = vred;
			if (bUp) {
				trans.GetComponent<Renderer>().enabled=false;
					trans.GetComponent<Collider>().enabled = true;
			
			} else {
				trans.GetComponent<Renderer>().enabled = false;
				trans.GetComponent<Collider>().enabled = false;
			}
			}
		
		/// <summary>
		/// Static version for the start menu: in "oble" mode the classic mark is shown, and in the
		/// other mode the elegant mark is shown only when introScene is false.
		/// </summary>
		public static void SetlookStartMenu(){
		if (PlayerPrefs.GetString ("Mode", "oble") == "oble") {
			GameObject.Find ("StartcheckClassic").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("StartcheckElegant").GetComponent<Renderer> ().enabled = false;
			} else {
				if(introScene==false){
				GameObject.Find ("StartcheckElegant").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("StartcheckClassic").GetComponent<Renderer> ().enabled = false;
				}
			}
		}
		
		/// <summary>
		/// Updates the mode check marks and swaps the game's mask sprite between the two sets in
		/// PomeranjeStranice.maskeZaSlike; nothing is changed while introScene is true.
		/// </summary>
		public void Setlook(){
		if (PlayerPrefs.GetString ("Mode", "oble") == "oble") {
			if(introScene==false){
				
				GameObject.Find("checkClassic1").GetComponent<SpriteRenderer>().sprite=sprajtovi[41];
				GameObject.Find("checkElegant1").GetComponent<SpriteRenderer>().sprite=sprajtovi[40];
				GameObject.Find("checkClassic1").transform.localEulerAngles=new Vector3(0,0,0);
				GameObject.Find("checkElegant1").transform.localEulerAngles=new Vector3(0,0,0);
					// The mask sprite's name must be a number or Convert.ToInt32 throws; in "oble"
					// mode a number from 11 to 20 maps to index n - 11, so 13 gives index 2.
					int brojZaMasku=Convert.ToInt32(GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite.name)	;
					if(brojZaMasku>=11 && brojZaMasku<=20){
					GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite=GameObject.Find("Main Camera").GetComponentInParent<PomeranjeStranice>().maskeZaSlike[brojZaMasku-11];
					}
				}
			} else {
			if(introScene==false){
					
				GameObject.Find("checkClassic1").GetComponent<SpriteRenderer>().sprite=sprajtovi[40];
				GameObject.Find("checkElegant1").GetComponent<SpriteRenderer>().sprite=sprajtovi[41];
				GameObject.Find("checkClassic1").transform.localEulerAngles=new Vector3(0,180,0);
				GameObject.Find("checkElegant1").transform.localEulerAngles=new Vector3(0,180,0);
					// In the other mode a number from 1 to 10 maps to index n + 9, so 4 gives
					// index 13; numbers already in the target range are left alone.
					int brojZaMasku=Convert.ToInt32(GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite.name)	;
					if(brojZaMasku>=1 && brojZaMasku<=10){
					GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite=GameObject.Find("Main Camera").GetComponentInParent<PomeranjeStranice>().maskeZaSlike[brojZaMasku+9];
					}
				}
			
			
			}
		
		}
		
		 /// <summary>
		 /// Disables the settings colliders for the given seconds and then enables them, so a
		 /// second tap during a panel slide cannot hit buttons mid-move.
		 /// </summary>
		 IEnumerator SettingsColliders(float time) {
			ActiveColliders (false);
				yield return new WaitForSeconds (time);
			ActiveColliders (true);
		}
		
		/// <summary>
		/// Covers settingsButton, More and Pro plus GalleryScene input on the gallery page, and
		/// every direct child of SettingsContainer that has a collider; grandchildren are not
		/// reached by this loop.
		/// </summary>
		void ActiveColliders(bool tr) {
			GameObject.Find("settingsButton").GetComponent<Collider>().enabled=tr;
			if (scene == "GalleryPage") {
				GameObject.Find("More").GetComponent<Collider>().enabled=tr;
				GameObject.Find("Pro").GetComponent<Collider>().enabled=tr;
				GameObject.Find("Main Camera").GetComponent<GalleryScene>().setP(tr);
			}
			
			// Iterating a Transform visits only its direct children.
			foreach(Transform go in GameObject.Find("SettingsContainer").transform){
				if(go.GetComponent<Collider>()!=null){
					go.GetComponent<Collider>().enabled=tr;
				}
			
			}
		}
		
		/// <summary>
		/// Shows the exit dialog with true by sliding it 10 units left on the gallery page or 20
		/// units on others, and hides it with false by sliding back; calls must alternate or the
		/// dialog drifts off its place.
		/// </summary>
		void ExitSetUp (bool tr) {
				if (scene == "GalleryPage") {
					ExitObj.transform.Translate (tr == true ? -10 : +10, 0, 0);
				} else {
					ExitObj.transform.Translate (tr == true ? -20 : +20, 0, 0);
					if (scene == "GamePage") {
						GameObject.Find ("EndObjectBack").GetComponent<MeshCollider> ().enabled = tr;
					}
				}
				if (scene == "GalleryPage") {
					EnableDisableTrans (tr);
				}
			// While the dialog is open the settings and menu colliders are disabled, so only the
			// dialog's own buttons stay usable.
			exitTime = tr;
				ActiveColliders (!tr);
			}

		
		/// <summary>
		/// Opens or closes the settings panel, choosing by page: the game page branches on
		/// AnimationSettings.pocniAnimacijuNaGore after Reset, the gallery page on
		/// pocniAnimacijuNaDole. Colliders are held off for 0.25 seconds.
		/// </summary>
		void SettingsAnim() {
			StartCoroutine(SettingsColliders(0.25f));
			// Game page, opening: any About or help panel is closed, the panel moves 50 units
			// down, the overlay collider is enabled and "settings" is pushed.
			if (scene == "GamePage") {
				AnimationSettings.Reset ();
				if (AnimationSettings.pocniAnimacijuNaGore == false) {
					if (SetOption == MenuOptions.About || SetOption == MenuOptions.HelpO) {
					vratiStranice(false);
					}
						
					AnimationSettings.pocniAnimacijuNaDoleObrnuto = false;
					AnimationSettings.pocniAnimacijuNaDole = false;
					AnimationSettings.pocniAnimacijuNaGore = true;
					
					SettingsObj.transform.Translate (0, -50, 0);
					EnableDisableTrans (true);
					stack.Push ("settings");
					SetOption = MenuOptions.Settings;
					Debug.Log ("Animiramo na gore!");
				} else if (SetOption == MenuOptions.Settings || SetOption == MenuOptions.Mode || SetOption == MenuOptions.Cut || SetOption == MenuOptions.BackGround || SetOption == MenuOptions.JukeBox || SetOption == MenuOptions.More || SetOption == MenuOptions.About || SetOption == MenuOptions.HelpO || SetOption == MenuOptions.Pro) {
						if (SetOption == MenuOptions.Mode || SetOption == MenuOptions.Cut || SetOption == MenuOptions.BackGround || SetOption == MenuOptions.JukeBox || SetOption == MenuOptions.More || SetOption == MenuOptions.About || SetOption == MenuOptions.HelpO || SetOption == MenuOptions.Pro) {
							vratiStranice(false);
							stack.Push ("settings");
							SetOption = MenuOptions.Settings;
						AnimationSettings.pocniAnimacijuNaDoleObrnuto = false;
						AnimationSettings.pocniAnimacijuNaDole = false;
						AnimationSettings.pocniAnimacijuNaGore = true;
						} else {
						// On close, the overlay collider is released only if neither side menu is
						// open.
						vratiStranice(false);
						if(stack.Count>0)
						SetOption = GetLastState ();
					else
						SetOption = MenuOptions.Empty;
						AnimationSettings.pocniAnimacijuNaDoleObrnuto = true;
						AnimationSettings.pocniAnimacijuNaGore = false;
						AnimationSettings.pocniAnimacijuNaDole = false;
						if(edgeIsOpen==false && optionIsOpen==false)
						EnableDisableTrans (false);
						Debug.Log ("Animiramo na dole!");
						
						SettingsObj.transform.Translate (0, 50, 0);
					}
				}
				
			} else {
				// Gallery page, opening: the panel is snapped to pocetakY first, so the -50 slide
				// always starts from the same place, and Footer is raised 1.3 units.
				if (AnimationSettings.pocniAnimacijuNaDole == false) {
					SettingsObj.transform.position = new Vector3 (SettingsObj.transform.position.x, pocetakY, SettingsObj.transform.position.z);
					AnimationSettings.Reset ();
					if (SetOption == MenuOptions.About || SetOption == MenuOptions.HelpO) {
						vratiStranice(false);
					}
					EnableDisableTrans (true);
					stack.Push ("settings");
					SetOption = MenuOptions.Settings;
					AnimationSettings.pocniAnimacijuNaDole = true;
					AnimationSettings.pocniAnimacijuNaGore = false;
					Debug.Log ("Animiramo na dole!");
					if (scene == "GalleryPage") {
						SettingsObj.transform.Translate (0, -50, 0);
						 } 
					
					GameObject.Find("Footer").transform.Translate(0,1.3f,0);
				} else if (SetOption == MenuOptions.Settings || SetOption == MenuOptions.Mode || SetOption == MenuOptions.Cut || SetOption == MenuOptions.BackGround || SetOption == MenuOptions.JukeBox || SetOption == MenuOptions.More || SetOption == MenuOptions.About || SetOption == MenuOptions.HelpO || SetOption == MenuOptions.Pro) {
						if (SetOption == MenuOptions.Mode || SetOption == MenuOptions.Cut || SetOption == MenuOptions.BackGround || SetOption == MenuOptions.JukeBox || SetOption == MenuOptions.More || SetOption == MenuOptions.About || SetOption == MenuOptions.HelpO || SetOption == MenuOptions.Pro) {
							vratiStranice(false);
							stack.Push ("settings");
							SetOption = MenuOptions.Settings;
						AnimationSettings.pocniAnimacijuNaDole = true;
						AnimationSettings.pocniAnimacijuNaGore = false;
						} else {
						vratiStranice(false);
						AnimationSettings.Reset ();
						if(edgeIsOpen==false || optionIsOpen==false)
						EnableDisableTrans (false);
						SetOption = GetLastState ();
						AnimationSettings.pocniAnimacijuNaDole = false;
						AnimationSettings.pocniAnimacijuNaGore = true;
						Debug.Log ("Animiramo na gore!");
						SettingsObj.transform.position = new Vector3 (SettingsObj.transform.position.x, pocetakY, SettingsObj.transform.position.z);
					GameObject.Find("Footer").transform.Translate(0,-1.3f,0);
					}
				}
			}
			Debug.Log("Animiramo gotova animacija!");
			Debug.Log("Animiramo!");
			
		}
		
		
		
	
		
		/// <summary>
		/// Closes the panel on top of the stack, using the same offsets as the matching open
		/// handler, then rebuilds SetOption from what remains.
		/// </summary>
		IEnumerator RunExitButton (float time) {
				checkBackButton = false;
				// Stack.Peek throws on an empty stack, and the catch turns that into a log; the
				// wait sits outside the try because C# does not allow yield return inside a try
				// that has a catch.
				try {
				Debug.Log (stack.Peek ());
					switch (stack.Peek ()) {
					case "photo":
							EnableDisableTrans (false);
							GalleryPhotoObj.transform.Translate (-25, 0, 0);
							stack.Pop ();
							break;
					case "HelpGamesContainer":
						StartCoroutine(SettingsColliders(0.2f));
								stack.Pop ();
								HelpObj.transform.Translate (0, +60, 0);
								if(stack.Count>0)
								SetOption = GetLastState ();
							else
								SetOption=MenuOptions.Empty;
							break;
					
					case "BackgroundGamesContainer":
						StartCoroutine(SettingsColliders(0.2f));
						stack.Pop ();
							if (scene == "GalleryPage") {
								BackObj.transform.Translate (0, +45, 0);
						} else {
							BackObj.transform.Translate (0, +20, 0);
							}
							if(stack.Count>0)
							SetOption = GetLastState ();
						else
							SetOption=MenuOptions.Empty;
						break;
					
					case "ProContainer":
						StartCoroutine(SettingsColliders(0.2f));
						stack.Pop ();
						
						proObj.transform.Translate (0, 100, 0);
						EnableDisableTrans (false);
							if(stack.Count>0)
							SetOption = GetLastState ();
						else
							SetOption=MenuOptions.Empty;
						break;
					
					case "MoreGamesContainer":
						StartCoroutine(SettingsColliders(0.2f));
						stack.Pop ();
							if (scene == "GalleryPage") {
								MoreObj.transform.Translate (0, +20, 0);
						} else {
							MoreObj.transform.Translate (0, +20, 0);
							GameObject.Find ("More").GetComponent<SpriteRenderer> ().enabled = true;
							}
							if(stack.Count>0)
							SetOption = GetLastState ();
						else
							SetOption=MenuOptions.Empty;
						break;
					
					case "GalleryContainer":
						StartCoroutine(SettingsColliders(0.2f));
						stack.Pop ();
							GalObj.transform.Translate (0, +10, 0);
							GalleryPhotoObj.transform.position = new Vector3(-25.33f,  GalleryPhotoObj.transform.position.y, GalleryPhotoObj.transform.position.z);
							EnableDisableTrans (false);
							
							if(stack.Count>0)
							SetOption = GetLastState ();
							else
								SetOption=MenuOptions.Empty;
						break;
					
					case "CutContainer":
						StartCoroutine(SettingsColliders(0.2f));
						stack.Pop ();
								if (scene == "GalleryPage") {
									CutObj.transform.Translate (0, 35, 0);
								} else {
							CutObj.transform.Translate (0, 10000, 0);
								}
						
						if(stack.Count>0)
							SetOption = GetLastState ();
						else
							SetOption=MenuOptions.Empty;
						break;
					
				case "JukeBoxGamesContainer":
						StartCoroutine(SettingsColliders(0.2f));
					stack.Pop ();
				if (scene == "GalleryPage") {
							JukeObj.transform.Translate (0, +40, 0);
						} else {
							JukeObj.transform.Translate (0, +20000, 0);
						}
						
					if(stack.Count>0)
						SetOption = GetLastState ();
						else
							SetOption=MenuOptions.Empty;
						break;
					
					case "AboutContainer":
						StartCoroutine(SettingsColliders(0.2f));
						stack.Pop ();
						
						aboutContainer.transform.Translate(0, 100, 0);
						
								if(stack.Count>0)
							SetOption = GetLastState ();
						else
							SetOption=MenuOptions.Empty;
						break;
					
					case "ModeContainer":
						StartCoroutine(SettingsColliders(0.2f));
						stack.Pop ();
							
						if (scene == "GalleryPage") {
							ModeObj.transform.Translate (0, 30, 0);
						} else {
						ModeObj.transform.Translate (0, 5000, 0);
						}
					if(stack.Count>0)
						SetOption = GetLastState ();
						else
							SetOption=MenuOptions.Empty;
						break;
					
					case "restart":
								stack.Pop ();
								ExitSetUp (false);
								if (GameObject.Find ("ExitText").GetComponent<TextMesh> ().text == Lokalizacija.xmlHolder.ChildNodes [22].InnerText.Replace ("\\n", " ") + "?" || GameObject.Find ("ExitText").GetComponent<TextMesh> ().text == Lokalizacija.xmlHolder.ChildNodes [21].InnerText.Replace ("\\n", " ") + "?") {
									EnableDisableTrans (true);
								}
						if(scene == "GamePage"){
						GameObject.Find ("EndObjectBack").GetComponent<MeshCollider> ().enabled = true;
							}
						GameObject.Find ("ExitText").GetComponent<TextMesh> ().text = Lokalizacija.xmlHolder.ChildNodes [55].InnerText.Replace ("\\n", " ") + "?";
						izlaz = true;
						if(stack.Count>0)
						SetOption = GetLastState ();
						else
							SetOption=MenuOptions.Empty;
						break;
					
	
					case "home":
					stack.Pop ();

						ExitSetUp (false);
								if (GameObject.Find ("ExitText").GetComponent<TextMesh> ().text == Lokalizacija.xmlHolder.ChildNodes [22].InnerText.Replace ("\\n", " ") + "?" || GameObject.Find ("ExitText").GetComponent<TextMesh> ().text == Lokalizacija.xmlHolder.ChildNodes [21].InnerText.Replace ("\\n", " ") + "?") {
									EnableDisableTrans (true);
								}
						if(scene == "GamePage"){
						GameObject.Find ("EndObjectBack").GetComponent<MeshCollider> ().enabled = true;
							}
						GameObject.Find ("ExitText").GetComponent<TextMesh> ().text = Lokalizacija.xmlHolder.ChildNodes [55].InnerText.Replace ("\\n", " ") + "?";
						izlaz = true;
					if(stack.Count>0)
						SetOption = GetLastState ();
						else
							SetOption=MenuOptions.Empty;
						break;
						
					
					case "settings": 
							SettingsAnim();
							break;
					
						
					default:
							break;
					}
				} catch {
					Debug.Log ("Greska sa back dugmetom");
				}
				// checkBackButton stays false for the given delay, so back presses during that
				// time are dropped by ExitBackOption.
				yield return new WaitForSeconds (time);
				
				checkBackButton = true;
			}
		/// <summary>
		/// Holds DisableExit true for the given seconds; Update stops any running copy before
		/// starting a new one.
		/// </summary>
		IEnumerator ExitButtonRest (float time) {	
				DisableExit = true;
				yield return new WaitForSeconds (time);
				DisableExit = false;
			}
		
		/// <summary>
		/// Clears the static settings animation flags, marks a win for the gallery when leaving
		/// through the node 54 prompt, marks that no saved game should be loaded, and loads
		/// ChangeScene.
		/// </summary>
		void RunNewScene() {
			AnimationSettings.pocniAnimacijuNaDole=false;
			AnimationSettings.pocniAnimacijuNaGore=false;
			AnimationSettings.pocniAnimacijuNaDoleObrnuto=false;
		if (ChangeScene == "GalleryPage") {
			if (SetPhoneImage) {
				SetPhoneImage = false;
			}
			// Node 54 is the prompt shown after a move has been made on the game page, so
			// GalleryScene.Pobeda is set only when leaving through that prompt.
			if (GameObject.Find("ExitText").GetComponent<TextMesh>().text==(Lokalizacija.xmlHolder.ChildNodes [54].InnerText.Replace ("\\n", " ")+"?")){
				GalleryScene.Pobeda=true;
					}
			}
			PlayerPrefs.SetString ("LoadGame", "No");
			Application.LoadLevel (ChangeScene);
		}
		
		/// <summary>
		/// Loads the jukebox sprites and keeps their names in a parallel array with the same
		/// indices.
		/// </summary>
		void SpriteResLoader () {
				textures = Resources.LoadAll<Sprite>("MusicSprite/JukeboxGraphic"); 
				names = new string[textures.Length];
				
			for (int i = 0; i < names.Length; i++) {
					names[i] = textures[i].name;
				}
			}
		
		/// <summary>
		/// Game page only: marks the saved song's play icon with sprite 35 and every other entry
		/// with 34; "PlayMusic" objects numbered 1 up to the Playlist child count must exist.
		/// </summary>
		void SetPlayList() {
			if (scene == "GamePage") {
				Sprite sp;
				GameObject listaMuzike = GameObject.Find ("Playlist");
				
				int index = 1;
				// index starts at 1 while "SongNum" is zero-based, so SongNum 0 highlights
				// "PlayMusic1".
				foreach (Transform go in listaMuzike.transform) {
				if (PlayerPrefs.GetInt ("SongNum", 0) == (index - 1)) {
					sp = sprajtovi [35];
					} else {
						sp = sprajtovi[34];
					}
				GameObject.Find ("PlayMusic" + index.ToString()).transform.FindChild ("playicon").GetComponent<SpriteRenderer> ().sprite = sp;
				
				index++;
			}
		}
			}
		
		/// <summary>
		/// Lays out buttons from the camera's visible world edges after a size change; Start calls
		/// it once and Update calls it on each change.
		/// </summary>
		public void onScreenSizeChanged (){
			// Visible world width; with a left edge at -4 and a right edge at 4 this is 8.
			float m_pixelWidthX =(Camera.main.ViewportToWorldPoint (new Vector3 (1, 1, 0.0f)).x - Camera.main.ViewportToWorldPoint (new Vector3 (0.0f, 0.0f, 0.0f)).x);
			if(scene=="GalleryPage"){

					// The exit button sits one eighth of the width in from the left edge and the
					// about button at seven eighths, so with a width of 8 and left edge -4 they
					// land at -3 and 3; both are pushed down from the top by half their height
					// plus 0.05.
					GameObject.Find("DugmeZaIzlaz").GetComponent<Transform>().position=new Vector3(Camera.main.ViewportToWorldPoint (new Vector3 (0.0f, 0.0f, 0.0f)).x+(m_pixelWidthX/8), Camera.main.ViewportToWorldPoint (new Vector3 (1, 1, 0.0f)).y-GameObject.Find("DugmeZaIzlaz").GetComponent<Renderer>().bounds.size.y/2-0.05f,GameObject.Find("DugmeZaIzlaz").transform.position.z);
					GameObject.Find("aboutButton").GetComponent<Transform>().position=new Vector3(Camera.main.ViewportToWorldPoint (new Vector3 (0.0f, 0.0f, 0.0f)).x+(m_pixelWidthX/8)+m_pixelWidthX*3/4, Camera.main.ViewportToWorldPoint (new Vector3 (1, 1, 0.0f)).y-GameObject.Find("aboutButton").GetComponent<Renderer>().bounds.size.y/2-0.05f,GameObject.Find("aboutButton").transform.position.z);
					GameObject.Find("dialogZatvori").GetComponent<Transform>().position=new Vector3(Camera.main.ViewportToWorldPoint (new Vector3 (1, 1, 0.0f)).x-GameObject.Find("dialogZatvori").GetComponent<Renderer>().bounds.size.x/2, GameObject.Find("dialogZatvori").transform.position.y,GameObject.Find("dialogZatvori").transform.position.z);
				// Reloads the gallery thumbnails "slika1" up to GLskript.values from
				// "Sprajtovi/stare slike/"; each of those objects must exist.
				for(int i=1;i<=GLskript.values;i++){
					GameObject.Find("slika"+i.ToString()).GetComponent<SpriteRenderer>().sprite=(Sprite)Resources.Load("Sprajtovi/stare slike/"+i.ToString(), typeof(Sprite));
					}
				} else if (scene == "GamePage") {
				GameObject.Find("DugmeZaIzlaz").GetComponent<Transform>().position=new Vector3(Camera.main.ViewportToWorldPoint (new Vector3 (0.0f, 0.0f, 0.0f)).x+(m_pixelWidthX/8), GameObject.Find("DugmeZaIzlaz").transform.position.y,GameObject.Find("DugmeZaIzlaz").transform.position.z);
				GameObject.Find("aboutButton").GetComponent<Transform>().position=new Vector3(Camera.main.ViewportToWorldPoint (new Vector3 (0.0f, 0.0f, 0.0f)).x+(m_pixelWidthX/8)+m_pixelWidthX*3/4, GameObject.Find("DugmeZaIzlaz").transform.position.y,GameObject.Find("aboutButton").transform.position.z);
				GameObject.Find("dialogZatvori").GetComponent<Transform>().position=new Vector3(Camera.main.ViewportToWorldPoint (new Vector3 (1, 1, 0.0f)).x-GameObject.Find("dialogZatvori").GetComponent<Renderer>().bounds.size.x/2, GameObject.Find("dialogZatvori").transform.position.y,GameObject.Find("dialogZatvori").transform.position.z);
				// The game's left and right border objects are moved to the visible edges, with
				// their y and z unchanged.
				GameObject.Find("LevoGranica").transform.position=new Vector3(Camera.main.ViewportToWorldPoint (new Vector3 (0.0f, 0.0f, 0.0f)).x, GameObject.Find("LevoGranica").transform.position.y,GameObject.Find("LevoGranica").transform.position.z);
				GameObject.Find("DesnoGranica").transform.position=new Vector3(Camera.main.ViewportToWorldPoint (new Vector3 (1, 1, 0.0f)).x, GameObject.Find("DesnoGranica").transform.position.y,GameObject.Find("DesnoGranica").transform.position.z);
					}
		
		}
		
		/// <summary>
		/// For an orthographic camera the visible height is twice orthographicSize and the width is
		/// height times aspect; a size of 5 with aspect 0.5625 gives 10 by 5.625.
		/// </summary>
		public static Vector2 NewScreeResolution(){
			Camera cam = Camera.main;
			float height = 2f * cam.orthographicSize;
			float width = height * cam.aspect;
			return new Vector2 (width, height);
		}
		
		
		void SettingsPostion(){
		}
		
		/// <summary>
		/// Only logs for a "photo" top; the catch covers an empty stack, where Peek throws.
		/// </summary>
		void SetSpriteRenderer (){
		try {
			switch (stack.Peek()) {
				case "photo":
					Debug.Log ("photo");
					break;
				case "BackgroundGamesContainer":
					break;
				case "ProContainer":
					break;
				case "MoreGamesContainer":
					break;
				case "GalleryContainer":
					break;
				case "CutContainer":
					break;
				case "JukeBoxGamesContainer":
					break;
				case "ModeContainer":
					
					break;
					case "restart":
					
					break;
					case "home":
					
					break;
					
					default:
						break;
				}
			} catch {
			Debug.Log ("Greska");
			}
		}

		 /// <summary>
		 /// Saves a copy of IMG as "Wallpaper.png", replacing any earlier file, then on device asks
		 /// the Android activity to apply it and show the localized result message.
		 /// </summary>
		 IEnumerator Wallpaper ()
		{string WallText;
			// Yields once before the try, since C# allows no yield return inside a try block that
			// has a catch.
			yield return null;
			try {
				if (!Directory.Exists (Application.persistentDataPath + putanjaf)) {
					Directory.CreateDirectory (Application.persistentDataPath + putanjaf);
				}
				
				// IMG must be a readable Texture2D: the cast fails for other texture types and
				// GetPixels fails on unreadable ones, and either failure lands in the catch.
				int width = IMG.width;
				int height = IMG.height;
				
				Texture2D facetext = new Texture2D (width, height, TextureFormat.RGB24, false);
				// Pixels are copied into a new RGB24 texture before encoding, so the PNG has no
				// alpha channel.
				Color[] pix = ((Texture2D)IMG).GetPixels (0, 0, width, height);
				facetext.SetPixels (pix);
				facetext.Apply ();
				
				byte[] bytes = facetext.EncodeToPNG ();
				Destroy (facetext);
						string ime = "Wallpaper";
				imefajla = (Application.persistentDataPath + putanjaf) + ime + ".png";
						WallText=Lokalizacija.xmlHolder.ChildNodes [36].InnerText.Replace ("\\n", " ");
						// The file path is built from the same parts as imefajla, which is the
						// path passed to the activity.
						System.IO.File.WriteAllBytes (Application.persistentDataPath + putanjaf + ime + ".png", bytes);
						
						if (!Application.isEditor) {
								// The activity methods "wallpaper" and "CheckWallpaper" are called
								// by name through JNI, so the Android activity must declare them;
								// the editor skips the calls.
								using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
										using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
												
												obj_Activity.Call ("wallpaper", imefajla);
												obj_Activity.Call ("CheckWallpaper", WallText);
											}
									}
							}
				} catch {
					// On failure only the message from node 37 is shown, and nothing is written.
					WallText=Lokalizacija.xmlHolder.ChildNodes [37].InnerText.Replace ("\\n", " ");
					if (!Application.isEditor) {
						using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
							using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
								
								obj_Activity.Call ("CheckWallpaper", WallText);
							}
						}
					}
				}
			}
		
		/// <summary>
		/// Asks the Android activity to open its image picker through "pickImage"; no picture is
		/// read here, and Start and LevelCall read Postavi.teks instead.
		/// </summary>
		IEnumerator AddPicture ()
			{
				yield return null;
				if (!Application.isEditor) {
						using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
								using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
										obj_Activity.Call ("pickImage");
								}
						}
				}
				
			}
		
		/// <summary>
		/// Writes IMG to a new numbered PNG and passes its path to the activity's "Share" method on
		/// device; earlier files are never overwritten.
		/// </summary>
		IEnumerator Share ()
		{
				yield return null;
				// Waits for the end of the frame after one yield, so the frame finishes rendering
				// before the pixels are copied.
				yield return new WaitForEndOfFrame ();
				Texture tex = (Texture2D)IMG;
				int width = tex.width;
				int height = tex.height;
				Texture2D facetext = new Texture2D (width, height, TextureFormat.RGB24, false);
				Color[] pix = ((Texture2D)tex).GetPixels (0, 0, width, height);
				
				
				facetext.SetPixels (pix);
				facetext.Apply ();
						
						if (!Directory.Exists (Application.persistentDataPath + putanjaf)) {
								Directory.CreateDirectory (Application.persistentDataPath + putanjaf);
						}
						byte[] bytes = facetext.EncodeToPNG ();
						Destroy (facetext);
						// Finds the first free number: if "CPhoto1.png" and "CPhoto2.png" exist,
						// the new file is "CPhoto3.png".
						int red_broj = 1;
						string ime="CPhoto";
						bool exists=true;
						while(exists){
							if (File.Exists ((Application.persistentDataPath + putanjaf)+ime+red_broj.ToString()+".png")) {
								red_broj++;
							}
							else{
								exists=false;
							}
						}
						 imefajla = (Application.persistentDataPath + putanjaf)+ime+red_broj.ToString()+".png";
				
				System.IO.File.WriteAllBytes ((Application.persistentDataPath + putanjaf)+ime+red_broj.ToString()+".png", bytes);
				
				if (!Application.isEditor) {
						using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
								using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
										
										obj_Activity.Call ("Share", imefajla);
								}
						}
				}
			}
		
		public void ProCall ()
			{
			}
		
		/// <summary>
		/// Shows the picture preview: for "levelP" it uses the saved picture, or the cropped phone
		/// picture when SetPhoneImage is true; for any other object it uses that object's sprite
		/// and loads IMG from "Start/Slike/" plus the sprite name.
		/// </summary>
		public void LevelCall (string imeO)
			{
				Sprite go;
				// For named level objects the sprite name must match a resource under
				// "Start/Slike/", or IMG becomes null.
				if (imeO != "levelP") {
					go = GameObject.Find (imeO).GetComponent<SpriteRenderer> ().sprite;
					IMG=(Texture)Resources.Load ("Start/Slike/"+go.name);
				} else {
					if (SetPhoneImage == false) {
						go=(Sprite)Resources.Load("Sprajtovi/stare slike/"+PlayerPrefs.GetString("NazivSlike","1"), typeof(Sprite));
						IMG=(Texture)Resources.Load("Start/Slike/"+PlayerPrefs.GetString("NazivSlike","1"));
						Debug.Log("Slika iz igre");
					} else {
						Debug.Log("Ucitana slika");
						go = Sprite.Create (Postavi.teks, new Rect (0, 0, Postavi.teks.width, Postavi.teks.height), new Vector2 (0.5f, 0.5f));
						IMG=croopedTex(go);
					}
				}
				GameObject.Find("GallerySetPhoto").GetComponent<SpriteRenderer>().sprite=go;
				EnableDisableTrans(true);
				
				// Slides the preview 25 units in and pushes "photo"; ClosePhotoGallery and
				// RunExitButton undo both.
				GalleryPhotoObj.transform.Translate (25, 0, 0);
				
				stack.Push ("photo");
			}
		
		/// <summary>
		/// Toggles the gallery panel: when it or the photo preview is on top it pops those entries
		/// and closes it; otherwise on the gallery page it first closes every open panel with
		/// vratiStranice, then opens the gallery 10 units down and pushes "GalleryContainer".
		/// </summary>
		public void GalleryCall ()
			{
				if (stack.Count > 0) {
					// With "photo" on top both that entry and the one under it are popped, closing
					// the preview and the gallery in one step.
					if (SetOption == MenuOptions.Gallery || stack.Peek () == "photo") {
						if (stack.Peek () == "photo") {
							stack.Pop ();
						}
						if(stack.Count>0)
							stack.Pop ();
						GalObj.transform.Translate (0, +10, 0);
						GalleryPhotoObj.transform.position = new Vector3(-25.33f,  GalleryPhotoObj.transform.position.y, GalleryPhotoObj.transform.position.z);
						EnableDisableTrans (false);
						if(stack.Count==0)
								SetOption = MenuOptions.Empty;
							else
						SetOption = MenuOptions.Settings;
					} else {
							if (scene == "GalleryPage") {
							if (SetOption == MenuOptions.Mode || SetOption == MenuOptions.Cut || SetOption == MenuOptions.BackGround || SetOption == MenuOptions.JukeBox) {
								stack.Push ("settings");
								vratiStranice (true);
							} else {
								vratiStranice (true);
							}
							}
						SetOption = MenuOptions.Gallery;
						GalObj.transform.Translate (0, -10, 0);
						stack.Push ("GalleryContainer");
					}
				} else if (SetOption == MenuOptions.Gallery) {
					// With an empty stack but SetOption still Gallery, the panel is closed without
					// popping anything.
					if(stack.Count>0)
						stack.Pop ();
				GalObj.transform.Translate (0, +10, 0);
					GalleryPhotoObj.transform.position = new Vector3(-25.33f,  GalleryPhotoObj.transform.position.y, GalleryPhotoObj.transform.position.z);
					EnableDisableTrans (false);
					if(stack.Count==0)
								SetOption = MenuOptions.Empty;
							else
						SetOption = MenuOptions.Settings;
				} else {
						// A Mode, Cut, BackGround or JukeBox option pushes "settings" first, so
						// vratiStranice(true) also animates the settings panel closed.
						if (scene == "GalleryPage") {
							if (SetOption == MenuOptions.Mode || SetOption == MenuOptions.Cut || SetOption == MenuOptions.BackGround || SetOption == MenuOptions.JukeBox) {
								stack.Push ("settings");
								vratiStranice (true);
							} else {
								vratiStranice (true);
							}
						}
						SetOption = MenuOptions.Gallery;
						GalObj.transform.Translate (0, -10, 0);
						stack.Push ("GalleryContainer");
					}
			}
		
		/// <summary>
		/// Copies the sprite's textureRect pixels into a new texture sized to the sprite rect; the
		/// source texture must be readable, and for a sprite made from a whole texture the result
		/// is a full copy.
		/// </summary>
		public static Texture2D croopedTex(Sprite spr){
			Texture2D tempTexture = new Texture2D((int)spr.rect.width, (int)spr.rect.height);
			Color[] newColors = spr.texture.GetPixels((int)spr.textureRect.x, (int)spr.textureRect.y, (int)spr.textureRect.width, (int)spr.textureRect.height);
			tempTexture.SetPixels(newColors);
			tempTexture.Apply();
			
			return tempTexture;
		}
		
		public static IEnumerator CitajIzTelefona(string path){
			Debug.Log("Citamo sliku iz telefona!");
				WWW www = new WWW("file:///"+path);
					yield return www;
						if (!string.IsNullOrEmpty(www.error)){
							Debug.Log(www.error);
						} else {
						// LoadImageIntoTexture resizes the texture to the loaded image, so the 357
						// by 512 size only matters until the load replaces it.
						Texture2D tekstura = new Texture2D(357,512,TextureFormat.ARGB32, false);
						www.LoadImageIntoTexture(tekstura);
						Sprite spr=Sprite.Create (tekstura, new Rect (0, 0, tekstura.width, tekstura.height), new Vector2 (0.5f, 0.5f));
						GalleryScene.SlikeizTelefona.Add(spr);
						}
						www.Dispose();
					}
		
		/// <summary>
		/// Toggles the help panel by 60 units: closing pops and rebuilds SetOption from the stack,
		/// or sets Empty when nothing is left; opening sets HelpO and pushes the panel's name.
		/// </summary>
		void PuzzleHelp()
		{
		StartCoroutine(SettingsColliders(0.2f));
							if (SetOption == MenuOptions.HelpO) {
								if(stack.Count>0)
								stack.Pop ();
								HelpObj.transform.Translate (0, +60, 0);
								if(stack.Count==0)
									SetOption = MenuOptions.Empty;
								else
								SetOption = GetLastState ();
							} else {
								SetOption = MenuOptions.HelpO;
								HelpObj.transform.Translate (0, -60, 0);
								stack.Push (HelpObj.transform.name);
						}
		}

		/// <summary>
		/// Saves the current board into PlayerPrefs: old keys for the present objects are deleted,
		/// any filtered-out pieces are shown again, positions are written, parent groupings are
		/// recorded, and "LoadGame" is set to "Yes" before flushing.
		/// </summary>
		public void SaveGame(){
			
			// Deleting first means a piece not saved in this pass, because it is hidden or
			// disabled, leaves no stale position behind.
			BrisiSve ();
			// The filters are turned off and every piece made visible again before positions are
			// saved, so hidden pieces get saved too and the edge and corner buttons show their off
			// state.
			if (iviceActive == true || straniceActive==true) {
				Debug.Log("Aktivan je help");
				for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++) {
					
					if(GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled==false){
						GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled=true;
						GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled=true;
					}
				}
				iviceActive=false;
				straniceActive=false;
				GameObject.Find ("CornerOption").transform.FindChild ("LED").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("EdgeOption").transform.FindChild ("LED").GetComponent<SpriteRenderer> ().enabled = false;
				
				GameObject.Find ("CornerOption").transform.FindChild ("Slika").GetComponent<SpriteRenderer> ().sprite = sprajtovi [45];
				GameObject.Find ("EdgeOption").transform.FindChild ("Slika").GetComponent<SpriteRenderer> ().sprite = sprajtovi [43];
			}
			// Parent positions are stored under the object name plus "X", "Y" and "Z", so a parent
			// named "P1" writes "P1X", "P1Y" and "P1Z"; names must be unique or keys collide.
			for (int i=0; i < GameObject.FindGameObjectsWithTag("PuzzlePieceParent").Length; i++) {
				PlayerPrefs.SetFloat (((GameObject.FindGameObjectsWithTag ("PuzzlePieceParent"))[i].transform).name + "X", (GameObject.FindGameObjectsWithTag ("PuzzlePieceParent"))[i].transform.position.x);
				PlayerPrefs.SetFloat (((GameObject.FindGameObjectsWithTag ("PuzzlePieceParent"))[i].transform).name + "Y", (GameObject.FindGameObjectsWithTag ("PuzzlePieceParent"))[i].transform.position.y);
				PlayerPrefs.SetFloat (((GameObject.FindGameObjectsWithTag ("PuzzlePieceParent"))[i].transform).name + "Z", (GameObject.FindGameObjectsWithTag ("PuzzlePieceParent"))[i].transform.position.z);
			}
			// Piece positions are saved only when both collider and renderer are enabled.
			for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++) {
				if (GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<BoxCollider>().enabled==true && GameObject.FindGameObjectsWithTag("PuzzlePiece")[i].transform.GetComponent<MeshRenderer>().enabled==true) {
						PlayerPrefs.SetFloat (((GameObject.FindGameObjectsWithTag ("PuzzlePiece"))[i].transform).name + "X", (GameObject.FindGameObjectsWithTag ("PuzzlePiece"))[i].transform.position.x);
						PlayerPrefs.SetFloat (((GameObject.FindGameObjectsWithTag ("PuzzlePiece"))[i].transform).name + "Y", (GameObject.FindGameObjectsWithTag ("PuzzlePiece"))[i].transform.position.y);
						PlayerPrefs.SetFloat (((GameObject.FindGameObjectsWithTag ("PuzzlePiece"))[i].transform).name + "Z", (GameObject.FindGameObjectsWithTag ("PuzzlePiece"))[i].transform.position.z);
				
				}
			}
			
			// For each child of a parent, the key parent name plus child name stores the child
			// name, recording which pieces were grouped under which parent.
			for (int i=0; i < GameObject.FindGameObjectsWithTag("PuzzlePieceParent").Length; i++) {
				if((GameObject.FindGameObjectsWithTag ("PuzzlePieceParent"))[i].transform.childCount>0){
				for(int ii=0;ii<(GameObject.FindGameObjectsWithTag ("PuzzlePieceParent"))[i].transform.childCount;ii++){
						// This local imeObjekta hides the field of the same name inside the loop
						// and does not change it.
						string imeObjekta=((GameObject.FindGameObjectsWithTag ("PuzzlePieceParent"))[i].transform.GetChild(ii)).name;
					PlayerPrefs.SetString (((GameObject.FindGameObjectsWithTag ("PuzzlePieceParent"))[i]).name+imeObjekta,imeObjekta);
						Debug.Log(((GameObject.FindGameObjectsWithTag ("PuzzlePieceParent"))[i]).name+imeObjekta);
					}
			}
			}
			// "LoadGame" set to "Yes" marks a saved game; RunNewScene and the first play button
			// set it back to "No".
			PlayerPrefs.SetString ("LoadGame", "Yes");
			PlayerPrefs.Save ();
		}
		/// <summary>
		/// Removes the X, Y and Z keys of every parent and piece that exists now; keys of objects
		/// no longer in the scene are left alone.
		/// </summary>
		public void BrisiSve(){
			
				for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePieceParent").Length; i++) {

						PlayerPrefs.DeleteKey (((GameObject.FindGameObjectsWithTag ("PuzzlePieceParent")) [i].transform).name + "X");
						PlayerPrefs.DeleteKey (((GameObject.FindGameObjectsWithTag ("PuzzlePieceParent")) [i].transform).name + "Y");
						PlayerPrefs.DeleteKey (((GameObject.FindGameObjectsWithTag ("PuzzlePieceParent")) [i].transform).name + "Z");

				}
				for (int i = 0; i < GameObject.FindGameObjectsWithTag("PuzzlePiece").Length; i++) {

								PlayerPrefs.DeleteKey (((GameObject.FindGameObjectsWithTag ("PuzzlePiece")) [i].transform).name + "X");
						PlayerPrefs.DeleteKey (((GameObject.FindGameObjectsWithTag ("PuzzlePiece")) [i].transform).name + "Y");
						PlayerPrefs.DeleteKey (((GameObject.FindGameObjectsWithTag ("PuzzlePiece")) [i].transform).name + "Z");
				
				}
			
			}
		
		/// <summary>
		/// Shows the video prompt at z -40 and sets pitalicaVideo so a back press closes it first.
		/// </summary>
		public void PitalicaVideo(){
			pitalicaVideo=true;
			GameObject.Find("PitalicaVideo").transform.position=new Vector3(0,0,-40);
		}
		/// <summary>
		/// Same as PitalicaVideo but places the prompt at z -1250.
		/// </summary>
		public void PitalicaVideo1(){
			
			Debug.Log("Ova li je pitalica!");
			pitalicaVideo=true;
			GameObject.Find("PitalicaVideo").transform.position=new Vector3(0,0,-1250);
		}
		
		/// <summary>
		/// Builds an int from digit characters with no sign support: "12" gives 1 then 12;
		/// char.GetNumericValue returns -1 for a non-digit, so "1a" gives 10 - 1 = 9, an empty
		/// string gives 0, and very long strings wrap silently in unchecked arithmetic.
		/// </summary>
		public static int ParseFast(string s) {
		int result = 0;
		for (int i = 0; i < s.Length; i++) {
			char letter = s [i];
			result = 10 * result;
			result += (int)(char.GetNumericValue (letter));
		}
		return result;
	}
		
		
		
}
