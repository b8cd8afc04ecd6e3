/*
 * Runs a picture-selection screen with 48 entries. Start handles an interstitial ad, writes unlock
 * keys, loads each picture's sprite, and sets the completed markers and lock badges. Update then
 * raycasts on every press and records the name of the object hit. On release it either treats a
 * vertical drag as scrolling, or stores the chosen picture in PlayerPrefs "NazivSlike" and then
 * shows a video prompt, opens the options panel through CallIntro, or loads GamePage. State is
 * shared with other scenes through PlayerPrefs keys and static flags, so the order of those writes
 * matters.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using System;

//=================================================================================================================
//SCENA ZA IZBOR
//=================================================================================================================

public class GalleryScene : MonoBehaviour {
	//Lokalne i javne promenljive
	public float vreme;
	private bool allBack, movepage;
	/// <summary>
	/// Filled by the raycast on each press; only the hit transform's name is used.
	/// </summary>
	private RaycastHit hitInfo;
	/// <summary>
	/// Set on press and required on release before a picture can be chosen. An early return on an
	/// empty press leaves it as it was.
	/// </summary>
	public bool bMouseSwipe;
	/// <summary>
	/// Screen positions at press and release. Their vertical difference decides whether a release
	/// counts as a drag.
	/// </summary>
	public Vector3 mousePocPos, mouseZavPos;
	private GameObject trans;
	/// <summary>
	/// Static, so other scripts can see it. It is reset to zero on every press and release.
	/// </summary>
	public static float canScroll = 0f;
	public int count;
	float startLerp;
    bool startNow;
	private float rotationAngle;
    private Quaternion startRotationPos;
	public bool ActivePageMove,rollNow;
	public GameObject startOptions;
	/// <summary>
	/// Picture objects that can carry a "Kupi" badge. Each object's name is also its PlayerPrefs
	/// key, holding "zakljucan" or "otkljucan".
	/// </summary>
	public List<GameObject> zakljucaneSlike=new List<GameObject>();
	/// <summary>
	/// Read once in Start, then cleared, so the effect it triggers runs only on the first Start
	/// after another scene sets it.
	/// </summary>
	public static bool Kupi = false;
	/// <summary>
	/// Like Kupi, this is consumed in Start. When true, the options panel opens as soon as the
	/// scene starts.
	/// </summary>
	public static bool Pobeda = false;
	/// <summary>
	/// Start sets this to 1; nothing else in this class reads it.
	/// </summary>
	public static float brojOtkljucanih = 3;
	private int brojUcitanihSlika = 0;
	public GameObject ProButton;
	public GameObject playDugme;
	/// <summary>
	/// Assigned at the end of Start and used in Update, so Update must not run before Start has
	/// finished.
	/// </summary>
	private DugmiciKomunikacija d_k;

	/// <summary>
	/// Static list that persists across scene loads; this class never reads or writes it.
	/// </summary>
	public static List<Sprite> SlikeizTelefona = new List<Sprite>();

	//SCENA ZA OTKLJUCAVANJE
	public int broj = -1;
	/// <summary>
	/// Name of the object hit by the last press. A single space means nothing was hit, and the
	/// release handler tests for exactly that value.
	/// </summary>
	public string imeObjekta = " ";
	/// <summary>
	/// Name of the last picture chosen by a tap, or "empty" after a drag. ActivatePhoto uses it to
	/// decide which picture to unlock.
	/// </summary>
	public string imeSlikeOtkljucane = "empty";
	/// <summary>
	/// Number of picture objects that Start fills with sprites. It assumes objects "slika1" to
	/// "slika48" all exist.
	/// </summary>
	public int values = 48;
	public bool bUp = true;
	/// <summary>
	/// World offset between a draggable object and the pointer, recomputed on each press for
	/// whichever target was hit.
	/// </summary>
	public Vector3 offset = new Vector3(0.0f, 0.0f, 0.0f);
	string objName =" ";
	public int backChange = -1;
	/// <summary>
	/// Static; set by each picture case in the release switch so other scenes can read it.
	/// </summary>
	public static bool nextZakljucan=false;
	/// <summary>
	/// Prefix for picture object names and their lock keys. For example, 12 becomes "slika12".
	/// </summary>
	private string nazivSlike="slika";

	// Use this for initialization
	void Start () {
		Debug.Log("start reklama");

		// The first ever start only records that it happened. Later starts show the "BackToHome"
		// interstitial only when the skip key is "No", then set it to "No". With no other writer,
		// the second start skips the ad (the key defaults to "Yes") and every later start shows
		// it.
		if (PlayerPrefs.GetString("PrviUlazReklama", "Yes") == "Yes")
		{
			PlayerPrefs.SetString("PrviUlazReklama", "No");
		}
		else
		{
			if (PlayerPrefs.GetString("Preskoci_Interstitial_Home", "Yes") == "No")
			{
				AD_tools.showInterstitial("BackToHome");

			}
			PlayerPrefs.SetString("Preskoci_Interstitial_Home", "No");
		}

		// Marks pictures as unlocked in PlayerPrefs. When i reaches 7, 19, 31 or 43 it jumps ahead
		// by 6, so the keys for 7–12, 19–24, 31–36 and 43–48 are not written here and keep
		// whatever state was saved earlier.
		for (int i=1;i<=48;i++)
        {
			if(i==7||i==19||i==31||i==43)
            {
				i += 6;
            }
			PlayerPrefs.SetString(nazivSlike + i.ToString(), "otkljucan");
		}
        // Runs before the sprites are loaded; it only toggles each picture's "Presao" child.
        OsveziPredjene();

		Input.multiTouchEnabled = false;
		
		// Applies the screen scaling step before the colliders and sprites are set up.
		Resize.InitSize();
		count = 0;
		if(!Application.isWebPlayer)
		{
			// Outside the web player, enables the colliders of the picture tiles and of the top
			// buttons.
			setP (true);
		}
		for (int i=1;i<=values;i++)
		{

			// Loads sprite N from Resources "Start/Slike/N" into the object named "slika" plus N.
			GameObject.Find("slika"+i.ToString()).GetComponent<SpriteRenderer>().sprite=(Sprite)Resources.Load("Start/Slike/"+i.ToString(),typeof(Sprite));

		}
		brojOtkljucanih = 1;

		// Coming back with Kupi set calls ProCall on the scene settings and clears SetPhoneImage
		// first.
		if(GalleryScene.Kupi)
		{
			if(PodesiScenu.SetPhoneImage)
			{
				PodesiScenu.SetPhoneImage=false;
			}
			GalleryScene.Kupi = false;
			GameObject.Find ("SetSettings").GetComponent<PodesiScenu>().ProCall();
		}
		// Coming back after a win opens the options panel directly. At this point imeObjekta still
		// holds its initial single space, and CallIntro saves that value as "Staza".
		if(GalleryScene.Pobeda)
		{
			if(PodesiScenu.SetPhoneImage)
			{
				Debug.Log ("Pobeda sa slikom iz telefona");
			}
			GalleryScene.Pobeda = false;
			CallIntro();
		}
		// Hides the "Kupi" badge on listed pictures whose keys now read "otkljucan", including the
		// ones written by the loop above.
		ProveriOtkljucane();
		// Puts the play button on the same sorting layer as the pictures, at order 12, so it draws
		// above them.
		playDugme.GetComponent<Renderer>().sortingLayerName="slika4";
		playDugme.GetComponent<Renderer>().sortingOrder=12;
		d_k=GameObject.Find("_init").GetComponent<DugmiciKomunikacija>();
	}

	// Update is called once per frame
	void Update () {
		// Presses are ignored while an ad is showing. A press records the hit object and computes
		// a drag offset for it.
		if (Input.GetMouseButtonDown(0)&&!Advertisement.isShowing)
		{//ako je izabran bilo koji objekat
			//ukoliko ima dodira
			mousePocPos = Input.mousePosition;
			canScroll = 0f;
			imeObjekta= " ";
			vreme = 0f;
			mousePocPos = Input.mousePosition;
			bMouseSwipe = true;
			hitInfo=new RaycastHit();
			// Uses 3D physics, so only objects with a Collider can be picked. A miss leaves
			// imeObjekta as a single space.
			if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hitInfo))
			{
				Debug.Log(hitInfo.transform.name);
				imeObjekta=hitInfo.transform.name;
				if (imeObjekta.Contains("AboutBack"))
				{
					// These offset blocks share one pattern: the pointer's screen y is combined
					// with the target's own x and z, so the offset anchors the drag on the
					// vertical axis only.
					offset = GameObject.Find("AboutBack").transform.position - Camera.main.ScreenToWorldPoint(new Vector3(GameObject.Find("AboutBack").transform.position.x, Input.mousePosition.y, GameObject.Find("AboutBack").transform.position.z));
				}
				if (imeObjekta.Contains("down") ||imeObjekta.Contains("slika"))
				{//ukoliko je dodirivan taster na dole
					offset = GameObject.Find("down").transform.position - Camera.main.ScreenToWorldPoint(new Vector3(GameObject.Find("down").transform.position.x, Input.mousePosition.y, GameObject.Find("down").transform.position.z));
				}

				// The slider is the one target anchored on the horizontal axis; it uses the
				// pointer's x and keeps its own y.
				if (imeObjekta == "slajder")
				{//ukoliko je dodirivan stikser na levo desno
					Debug.Log("Slide");
					offset = GameObject.Find("slajder").transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z));
				}

				if (imeObjekta == "GalleryLevels" || imeObjekta.Contains("level"))
				{//ukoliko je dodirivan dugme na nivoe
					// For the level, background and more-games targets, the offset is measured
					// from the parent transform, not from the object itself.
					offset = GameObject.Find("GalleryLevels").transform.parent.position - Camera.main.ScreenToWorldPoint(new Vector3(GameObject.Find("GalleryLevels").transform.parent.position.x, Input.mousePosition.y, GameObject.Find("GalleryLevels").transform.parent.position.z));
				}

				if (imeObjekta == "Backgrounds")
				{
					offset = GameObject.Find("Backgrounds").transform.parent.position - Camera.main.ScreenToWorldPoint(new Vector3(GameObject.Find("Backgrounds").transform.parent.position.x, Input.mousePosition.y, GameObject.Find("Backgrounds").transform.parent.position.z));
				}
				
				if (imeObjekta == "MoreGames" || imeObjekta.Contains("moreGames"))
				{//ukoliko je dodirivan dugme za više igrica
					offset = GameObject.Find("MoreGames").transform.parent.position - Camera.main.ScreenToWorldPoint(new Vector3(GameObject.Find("MoreGames").transform.parent.position.x, Input.mousePosition.y, GameObject.Find("MoreGames").transform.parent.position.z));
				}
			}
		}

		// On release, a tap on a picture starts that picture's flow. The shared drag and selection
		// state is then cleared, unless nothing was hit.
		if (Input.GetMouseButtonUp(0)&&!Advertisement.isShowing)
		{//ako smo otpustili dodir
			
			mouseZavPos = Input.mousePosition;//smo otpustili dodir
			
			// Returning here skips the reset block at the end of this branch, so bMouseSwipe and
			// the page-move flags keep their values.
			if (imeObjekta == " ")
			{//ukoliko nema da se objekat dodirivao
				canScroll = 0f;
				return;
			} 
			else 
			{
				if (bMouseSwipe)
				{
					mouseZavPos = Input.mousePosition;
					///Ukoliko se otpustio dodir i ukoliko su objekti sa kojima se moze pomerati
					if ( mousePocPos.y - mouseZavPos.y > 5 || mousePocPos.y - mouseZavPos.y < -5 )//pomeranje gore dole 
					{
						if (imeObjekta.Contains("slika"))
						{
							imeSlikeOtkljucane="empty";
							imeObjekta = GameObject.Find(imeObjekta).transform.parent.name;

						}
					}//pomeranje gore dole 

					// Only a tap that stayed on a picture gets here. It plays the click effect,
					// then branches on the exact picture name.
					if (!imeObjekta.Contains("down") && imeObjekta.Contains("slika"))
                    {

							GameObject.Find("SetSettings").GetComponent<PodesiScenu>().audioSrc.PlaySoundEfect(GameObject.Find("SetSettings").GetComponent<PodesiScenu>().mEffect, 0);
							// Set when a badged picture opens the video prompt; it then stops the
							// options panel or the game from starting.
							bool secIsBuy = false;
							switch (imeObjekta)
							{
								// Each case saves the picture number to "NazivSlike" and sets
								// nextZakljucan. It is true for 6–11, 18–23, 30–35 and 42–47, and
								// false for the rest. A name with no case leaves "NazivSlike"
								// unchanged.
								case "slika1":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "1");
									break;
								case "slika2":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "2");
									break;
								case "slika3":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "3");
									break;
								case "slika4":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "4");
									break;
								case "slika5":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "5");
									break;
								case "slika6":
									nextZakljucan=true;
									Debug.Log("Slika 6 da li je sledeci zakljucan! "+ nextZakljucan);
									PlayerPrefs.SetString("NazivSlike", "6");
									break;
								case "slika7":
									// FindChild runs only when the picture has children. A visible
									// "Kupi" badge means the tap opens the video prompt rather
									// than the game, but the number is still saved.
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();
										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "7");
									break;
								case "slika8":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();
										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "8");
									break;
								case "slika9":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();
										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "9");
									break;
								case "slika10":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();
										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "10");
									break;
								case "slika11":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();
										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "11");
									break;
								case "slika12":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();
										secIsBuy = true;
									}
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "12");
									break;
								//iteracija 2   ---  2 reda sa leva
								case "slika13":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "13");
									break;
								case "slika14":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "14");
									break;
								case "slika15":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "15");
									break;
								case "slika16":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "16");
									break;
								case "slika17":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "17");
									break;
								case "slika18":
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "18");
									break;
								case "slika19":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "19");
									break;
								case "slika20":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "20");
									break;
								case "slika21":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "21");
									break;
								case "slika22":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "22");
									break;
								case "slika23":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "23");
									break;
								case "slika24":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "24");
									break;
								//iteracija 3   ---  2 reda sa leva
								case "slika25":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "25");
									break;
								case "slika26":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "26");
									break;
								case "slika27":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "27");
									break;
								case "slika28":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "28");
									break;
								case "slika29":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "29");
									break;
								case "slika30":
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "30");
									break;
								case "slika31":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "31");
									break;
								case "slika32":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "32");
									break;
								case "slika33":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();
										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "33");
									break;
								case "slika34":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "34");
									break;
								case "slika35":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "35");
									break;
								case "slika36":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "36");
									break;
								//iteracija 4   ---  2 reda sa leva
								case "slika37":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "37");
									break;
								case "slika38":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "38");
									break;
								case "slika39":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "39");
									break;
								case "slika40":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "40");
									break;
								case "slika41":
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "41");
									break;
								case "slika42":
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "42");
									break;
								case "slika43":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "43");
									break;
								case "slika44":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "44");
									break;
								case "slika45":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "45");
									break;
								case "slika46":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "46");
									break;
								case "slika47":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = true;
									PlayerPrefs.SetString("NazivSlike", "47");
									break;
								case "slika48":
									if (GameObject.Find(imeObjekta).transform.childCount > 0 && GameObject.Find(imeObjekta).transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
									{
										GameObject.Find("SetSettings").GetComponent<PodesiScenu>().PitalicaVideo();

										secIsBuy = true;
									}
									nextZakljucan = false;
									PlayerPrefs.SetString("NazivSlike", "48");
									break;
							}
							// Remembered here so ActivatePhoto can unlock this picture if the
							// video prompt leads there.
							imeSlikeOtkljucane = imeObjekta;
							Debug.Log(PlayerPrefs.GetString("NazivSlike", "1"));
							// Re-enables the picture and button colliders before the next screen
							// opens.
							setP(true);

							if (!secIsBuy)
							{
								// "Staza" holds the last picture that opened the options panel.
								// Choosing a different picture opens the panel again. Choosing the
								// same one clears the animation flags and loads GamePage directly.
								if (PlayerPrefs.GetString("Staza", "nema") != imeObjekta)
								{
									CallIntro();
								}
								else
								{
									AnimationSettings.pocniAnimacijuNaDole = false;
									AnimationSettings.pocniAnimacijuNaGore = false;
									AnimationSettings.pocniAnimacijuNaDoleObrnuto = false;
									Application.LoadLevel("GamePage");
								}
							}

							// Sent for every chosen picture, including badged ones that only
							// opened the prompt.
							d_k.ButtonClick("PodesiScenuDugmici***"+ imeObjekta);
					}
				}
			}
			PomeranjeStranice.pomeramoStranicu = false;
			bMouseSwipe = false;
			ActivePageMove=false;
			rollNow=false;
			canScroll = 0f;
			imeObjekta=" ";
			
		}
	}
	/// <summary>
	/// Turns the colliders of the picture tiles under "down" and of the settings, More and Pro
	/// buttons on or off. The exit button's collider is only ever turned on, and only when its
	/// renderer is visible; a call with false never disables it.
	/// </summary>
	public void setP(bool tr)
	{
		foreach (Transform t in GameObject.Find("down").transform)
		{
			if (t.name.Contains("slika"))
            {
				t.GetComponent<Collider>().enabled = tr;
			}
		}
		GameObject.Find ("settingsButton").GetComponent<Collider>().enabled=tr;
		GameObject.Find ("More").GetComponent<Collider>().enabled=tr;
		GameObject.Find ("Pro").GetComponent<Collider>().enabled=tr;
		if (tr && GameObject.Find("DugmeZaIzlaz").GetComponent<Renderer>().enabled == tr)
		{
			GameObject.Find ("DugmeZaIzlaz").GetComponent<Collider>().enabled=tr;
		}

	}
	/// <summary>
	/// Sets the sorting order of every child of go whose name contains slika, and of that child's
	/// "Kupi" badge. The match is a substring, so "slika1" also matches "slika10" to "slika19". An
	/// exception is logged and stops the loop, leaving later children unchanged.
	/// </summary>
	public void MoveChild(GameObject go,int br,string slika)
	{
		try
		{
			foreach (Transform t in go.transform)
			{ 
				if (t.name.Contains(slika))
				{
					t.GetComponent<SpriteRenderer>().sortingOrder=br;
					// Assumes any child it has is a "Kupi" badge. A missing one throws, and the
					// catch below ends the whole pass.
					if(t.transform.childCount>0)
                    {
						t.transform.FindChild("Kupi").transform.GetComponent<SpriteRenderer>().sortingOrder=br;
					}
				}
			}
		}
		catch
		{
			Debug.Log("greska");
		}
		
	}
	/// <summary>
	/// Hides matching children and their badges when br is 0, and shows them for any other value.
	/// It uses the same substring match and exception handling as MoveChild.
	/// </summary>
	public void RenderChild(GameObject go, int br,string slika)
	{
		try
		{
			foreach (Transform t in go.transform)
			{
				if (t.name.Contains(slika))
				{
					if (br == 0)
						t.GetComponent<Renderer>().enabled = false;
					else
						t.GetComponent<Renderer>().enabled = true;
					if(t.transform.childCount>0)
                    { 
						if (br == 0)
							t.transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled = false;
						else
							t.transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled = true;
					}
				}
			}
		}
		catch
		{
			Debug.Log("greska");
		}

	}

	/// <summary>
	/// Opens the options panel for the current choice. It clears the intro flag and saves
	/// imeObjekta as "Staza", which the release handler compares against later. It also locks the
	/// top buttons and applies the saved puzzle level, defaulting to 1. Finally it loads the
	/// preview texture for "NazivSlike", defaulting to picture 1.
	/// </summary>
	public void CallIntro()
    {
		PodesiScenu.introScene = false;
		PlayerPrefs.SetString("LoadGame", "No");
		PlayerPrefs.SetString("Staza", imeObjekta);
		GameObject.Find("settingsButton").GetComponent<Collider>().enabled = false;
		GameObject.Find("More").GetComponent<Collider>().enabled = false;
		GameObject.Find("Pro").GetComponent<Collider>().enabled = false;
		// The exit button stays usable while the panel is open, but only if it is visible.
		if (GameObject.Find("DugmeZaIzlaz").GetComponent<Renderer>().enabled)
		{
			GameObject.Find("DugmeZaIzlaz").GetComponent<Collider>().enabled = true;
		}
		startOptions.SetActive(true);
		PodesiScenu.PodesiIzbor(PlayerPrefs.GetInt("PuzzleLEvel", 1));
		GameObject.Find("SetSettings").GetComponent<PodesiScenu>().Setlook();
		GameObject.Find("PrevewSlike").GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("Start/Slike/" + PlayerPrefs.GetString("NazivSlike", "1"));
	}

	/// <summary>
	/// Checks each listed picture's key, which is treated as "zakljucan" when absent. For each one
	/// reading "otkljucan", it hides the "Kupi" badge if shown. Badges are only hidden here, never
	/// shown again.
	/// </summary>
	public void ProveriOtkljucane()
    {
		for(int i=0;i<zakljucaneSlike.Count;i++)
        {
			if(PlayerPrefs.GetString(zakljucaneSlike[i].transform.name,"zakljucan")=="otkljucan")
            {
				if (zakljucaneSlike[i].transform.childCount > 0 && zakljucaneSlike[i].transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled)
				{
					zakljucaneSlike[i].transform.FindChild("Kupi").GetComponent<SpriteRenderer>().enabled = false;
				}
            }

        }
    }

	/// <summary>
	/// Opens the options panel and then unlocks one picture. That is the last tapped picture, or,
	/// after a drag, the first listed picture still "zakljucan". If none is locked, it falls back
	/// to "slika7". For example, with slika7 unlocked and slika8 locked, slika8 is unlocked.
	/// </summary>
	public void ActivatePhoto()
	{
		CallIntro();
		if(imeSlikeOtkljucane.Equals("empty"))
        {
			imeSlikeOtkljucane = "slika7";
			for (int i = 0; i < zakljucaneSlike.Count; i++)
			{
				if (PlayerPrefs.GetString(zakljucaneSlike[i].transform.name, "zakljucan").Equals("zakljucan"))
				{
					imeSlikeOtkljucane = zakljucaneSlike[i].transform.name;
					break;
				}
			}
		}
		// Stored under the picture's object name, the same key ProveriOtkljucane reads, so the
		// refresh right after hides its badge.
		PlayerPrefs.SetString(imeSlikeOtkljucane, "otkljucan");
		ProveriOtkljucane();
	}


	/// <summary>
	/// Shows the "Presao" child of picture N when the PlayerPrefs key for the plain number N, such
	/// as "5", holds "presao", and hides it otherwise. Missing keys default to "nije", so new
	/// players see every marker hidden.
	/// </summary>
	public void OsveziPredjene()
    {
		Debug.Log("Osvezavanje predjenih!");
		for(int i=1;i<=48;i++)
        {
			if(PlayerPrefs.GetString(i.ToString(),"nije")=="presao")
            {
				Debug.Log("Osvezi sliku presao: " + nazivSlike + i.ToString() +"/Presao" + "\t");
				// Finds the child by hierarchy path, such as "slika5/Presao". The picture must be
				// a root object with that child, or Find returns nothing.
				GameObject.Find(nazivSlike + i.ToString() + "/Presao").GetComponent<SpriteRenderer>().enabled = true;
            }
			else
			{
				Debug.Log("Osvezi sliku nije: " + nazivSlike + i.ToString() + "/Presao" + "\t");
				GameObject.Find(nazivSlike + i.ToString() + "/Presao").GetComponent<SpriteRenderer>().enabled = false;
			}
        }
    }
}
