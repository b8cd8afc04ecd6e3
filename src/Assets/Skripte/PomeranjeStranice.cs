/*
 * Drives the drag-scrolling of several menu pages and a ten-step difficulty slider from the mouse
 * swipe state kept in GalleryScene (on "Main Camera") and PodesiScenu (on "SetSettings"). Each
 * fixed step, while a swipe is active on a named object, FixedUpdate works out how far the pointer
 * has travelled vertically. It then moves the matching container to the pointer's world position,
 * but only inside fixed bounds. Moving the slider calls zamenaTezine, which snaps it to one of ten
 * bands, saves the level in PlayerPrefs and updates the line colour, the label and the mask
 * sprite. PodesiSlajder does the reverse, rebuilding the same slider state from the saved level;
 * the remaining public methods forward calls to GalleryScene.
 */
using UnityEngine;

/// <summary>
/// MonoBehaviour that reads and writes GalleryScene fields every fixed step, so its behaviour
/// depends on GalleryScene setting bMouseSwipe, imeObjekta, the mouse positions and offset.
/// </summary>
public class PomeranjeStranice : MonoBehaviour {


/// <summary>
/// Cached in Start and read on every FixedUpdate; every drag branch reads imeObjekta and offset
/// from it.
/// </summary>
private GalleryScene glScene;
/// <summary>
/// Only read for the drag distance when the current scene is not "GalleryPage".
/// </summary>
private PodesiScenu podScene;
    /// <summary>
    /// Static, so one value is shared through the class; it is reset to false in Start.
    /// </summary>
    public static bool pomeramoStranicu;
    /// <summary>
    /// Static vertical drag distance from the swipe's start position to its last stored end
    /// position. It is zeroed whenever no swipe is active, so it never carries a value from one
    /// swipe into the next.
    /// </summary>
    public static float pomerajKlika = 0;

    /// <summary>
    /// Line colours chosen by the slider band; indices 0 to 4 are used, so at least five sprites
    /// must be assigned.
    /// </summary>
    public Sprite[] bojeLinija;
    /// <summary>
    /// Mask sprites indexed by level: index level-1 when Mode is "oble", level+9 otherwise, so
    /// twenty entries (0 to 19) are needed.
    /// </summary>
    public Sprite[] maskeZaSlike;
    /// <summary>
    /// Last recorded y of the AboutBack drag, compared each step to decide which way the
    /// AboutScroll arrow points; it starts at -10 unless set in the Inspector.
    /// </summary>
    public float staraVrednost = -10;

    /// <summary>
    /// Both looked-up objects must exist when Start runs; GameObject.Find returns null for a
    /// missing name and the GetComponent call on it would throw.
    /// </summary>
    void Start()
    {
        glScene = GameObject.Find("Main Camera").GetComponent<GalleryScene>();
        podScene = GameObject.Find("SetSettings").GetComponent<PodesiScenu>();
        // Clears the shared static values, which would otherwise keep whatever a previous scene
        // left in them.
        pomerajKlika = 0;
        pomeramoStranicu = false;
    }

    

    /// <summary>
    /// Runs at the fixed physics rate rather than per rendered frame, so the drag speed follows the
    /// fixed timestep.
    /// </summary>
    void FixedUpdate()
    {
        
        // Acts only during a swipe whose target name is not a single space; in every other case
        // the else branch zeroes the drag distance.
        if (glScene.bMouseSwipe&&glScene.imeObjekta != " ")
        {
            
            // Every GameObject.Find below returns null if the name is absent, and touching
            // .transform then throws; the catch swallows it, so one missing object skips the rest
            // of that step's branches.
            try {

                // Accumulates the time spent swiping into a static GalleryScene counter for as
                // long as the swipe lasts.
                GalleryScene.canScroll += Time.deltaTime;

                // Chooses which script's start and end positions measure the drag: GalleryScene on
                // the gallery page, PodesiScenu everywhere else.
                if (PodesiScenu.scene == "GalleryPage")
                {
                    // Uses the end position stored on the previous step, because mouseZavPos is
                    // only refreshed further down, so on the gallery page the distance lags one
                    // step behind the pointer.
                    pomerajKlika = glScene.mousePocPos.y - glScene.mouseZavPos.y;
                }
                else
                {
                    pomerajKlika = podScene.mousePocPos.y - podScene.mouseZavPos.y;
                }
             if (glScene.bMouseSwipe)
                    {

                        // When vreme is exactly 1.1 or above 1.3 it is set to 1.1; for any other
                        // value it climbs by twice the step time. For example, 1.0 grows by 0.04
                        // per step at a 0.02 step.
                        if (glScene.vreme != 1.1f && glScene.vreme <= 1.3f) glScene.vreme += Time.deltaTime * 2;
                        else glScene.vreme = 1.1f;

                        // Stores the current pointer as the swipe end, so the next step's drag
                        // distance measures from the swipe start to here.
                        glScene.mouseZavPos = Input.mousePosition;
                        // Level list drag: the name match also catches any child whose name
                        // contains "level", so grabbing an item scrolls the whole container.
                        if (glScene.imeObjekta == "GalleryLevels"||glScene.imeObjekta.Contains("level"))
                        {
                            // A small dead zone keeps a tap from moving the list; the drag must
                            // exceed 1.5 in the units of the stored mouse positions.
                            if (Mathf.Abs(pomerajKlika) > 1.5f)
                            {
                                // Converts the pointer to world space and adds the grab offset, so
                                // the container keeps its position relative to where it was picked
                                // up.
                                Vector3 pomocna = Camera.main.ScreenToWorldPoint(Input.mousePosition)+glScene.offset;
                                // The upper bound shrinks as the unlocked count grows: with
                                // brojOtkljucanih = 5 it is 6.25 / 5 = 1.25, so y must lie in
                                // (0.25, 1.25). Out-of-range targets are skipped, not clamped, so
                                // the container stays where it last was.
                                if (pomocna.y < (6.25f / GalleryScene.brojOtkljucanih) && pomocna.y > (0.25f))
                                {
                                    // Only y changes; x and z are copied from the container's
                                    // current position.
                                    GameObject.Find("GalleryContainer").transform.position = new Vector3(GameObject.Find("GalleryContainer").transform.position.x, pomocna.y, GameObject.Find("GalleryContainer").transform.position.z);
                                }
                            }
                        }
                        // More-games list: same dead zone and offset as the level list, but with a
                        // fixed window of y in (1.1, 2.5).
                        if (glScene.imeObjekta == "MoreGames" || glScene.imeObjekta.Contains("moreGames"))
                        {
                            if (Mathf.Abs(pomerajKlika) > 1.5f)
                            {
                                Vector3 pomocna = Camera.main.ScreenToWorldPoint(Input.mousePosition) + glScene.offset;
                                if (pomocna.y < 2.5f && pomocna.y > 1.1f)
                                {
                                    GameObject.Find("MoreGamesContainer").transform.position = new Vector3(GameObject.Find("MoreGamesContainer").transform.position.x, pomocna.y, GameObject.Find("MoreGamesContainer").transform.position.z);
                                }
                            }
                        }

                        // The slider has no dead zone and follows the pointer horizontally only.
                        if (glScene.imeObjekta == "slajder")
                        {

                            Vector3 pomocna = Camera.main.ScreenToWorldPoint(Input.mousePosition) + glScene.offset;
                            // Bounds are exclusive, so an x of exactly ±2.18 from the pointer is
                            // ignored; the band edges in zamenaTezine also start at ±2.18.
                            if (pomocna.x < 2.18f && pomocna.x > -2.18f)
                            {
                                    GameObject.Find("slajder").transform.position = new Vector3(pomocna.x, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
                                    // Called right after the move, so the slider immediately snaps
                                    // to its band and the saved level follows the pointer.
                                    zamenaTezine();
                            }
                        }

                        // Picture panel drag, also triggered by any object whose name contains
                        // "slika"; it needs a larger drag of more than 5 and allows y in [-14.1,
                        // 9.2).
                        if (glScene.imeObjekta == "down" || glScene.imeObjekta.Contains("slika"))
                        {
                       
                        if (Mathf.Abs(pomerajKlika) > 5)
                            {
                                Vector3 pomocna = Camera.main.ScreenToWorldPoint(Input.mousePosition)+glScene.offset;
                                if (pomocna.y >= -14.1f && pomocna.y < 9.2f)
                                {
                                    GameObject.Find("down").transform.position = new Vector3(GameObject.Find("down").transform.position.x, pomocna.y, GameObject.Find("down").transform.position.z);
                                }
                            }

                        }



                    // About page drag: moves AboutBack within [-19.7, 6.4) after a drag of more
                    // than 2, and turns the AboutScroll arrow to match the motion.
                    if (glScene.imeObjekta == "AboutBack")
                    {

                        if (Mathf.Abs(pomerajKlika) > 2)
                        {
                            Vector3 pomocna = Camera.main.ScreenToWorldPoint(Input.mousePosition) + glScene.offset;
                            if (pomocna.y >= -19.7f && pomocna.y < 6.4f)
                            {
                                GameObject.Find("AboutBack").transform.position = new Vector3(GameObject.Find("AboutBack").transform.position.x, pomocna.y, GameObject.Find("AboutBack").transform.position.z);
                              
                              
                                // Reads the position back from the moved object so that
                                // staraVrednost records where the panel actually is.
                                pomocna.y = GameObject.Find("AboutBack").transform.position.y;
                                // Inside the range, moving down (the new y is below the old one)
                                // sets the arrow to 270 and moving up sets it to 90. The check on
                                // the current angle against 180 avoids rewriting an arrow that
                                // already points the right way.
                                if (staraVrednost>pomocna.y)
                                {
                                    if (GameObject.Find("AboutScroll").transform.eulerAngles.z < 180)
                                    {
                                        GameObject.Find("AboutScroll").transform.eulerAngles = new Vector3(0f, 0f, 270f);
                                    }
                                }
                                else if (staraVrednost < pomocna.y)
                                {
                                    if (GameObject.Find("AboutScroll").transform.eulerAngles.z > 180)
                                    {
                                        GameObject.Find("AboutScroll").transform.eulerAngles = new Vector3(0f, 0f, 90f);
                                    }
                                }

                            }
                            else
                            {
                                
                                // Outside the range the panel does not move and pomocna.y is the
                                // raw pointer target, and the mapping is reversed: moving down
                                // sets 90 and moving up sets 270. An equal y changes nothing in
                                // either branch.
                                if (staraVrednost>pomocna.y)
                                {
                                    if (GameObject.Find("AboutScroll").transform.eulerAngles.z > 180)
                                    {
                                        GameObject.Find("AboutScroll").transform.eulerAngles = new Vector3(0f, 0f, 90f);
                                    }
                                }
                                else if (staraVrednost <pomocna.y)
                                {
                                    if (GameObject.Find("AboutScroll").transform.eulerAngles.z < 180)
                                    {
                                        GameObject.Find("AboutScroll").transform.eulerAngles = new Vector3(0f, 0f, 270f);
                                    }
                                }
                            }
                           
                        
                            // Updated only after a drag past the dead zone, so the next comparison
                            // is against the last value that passed the threshold.
                            staraVrednost = pomocna.y;



                        }


                       }

                      // Background list drag: the same 1.5 dead zone, moving
                      // BackgroundGamesContainer with y in (-1.5, 1.8).
                      if (glScene.imeObjekta == "Backgrounds" || glScene.imeObjekta.Contains("BackgroundBlock"))
                        {
                            if (Mathf.Abs(pomerajKlika) > 1.5f)
                            {
                                Vector3 pomocna = Camera.main.ScreenToWorldPoint(Input.mousePosition) + glScene.offset;
                                if (pomocna.y < 1.8f && pomocna.y > -1.5f)
                                {
                                    GameObject.Find("BackgroundGamesContainer").transform.position = new Vector3(GameObject.Find("BackgroundGamesContainer").transform.position.x, pomocna.y, GameObject.Find("BackgroundGamesContainer").transform.position.z);
                                }
                            }
                        }
                    }   
            }
            catch
            {
                // The exception is discarded, so nothing besides this message shows which object
                // lookup failed.
                Debug.Log("problem!");
            }
            
        }
        else
        {
            // Zeroing here means the next swipe starts from no distance instead of a stale one.
            pomerajKlika = 0;
        }
       

    }


    

   

    /// <summary>
    /// Calls setP(false) on the GalleryScene of "Main Camera", looking it up on each call rather
    /// than using the cached glScene.
    /// </summary>
    public void CheckAnimationB()
    {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().setP(false);
    }

    /// <summary>
    /// Counterpart of CheckAnimationB that passes true to setP.
    /// </summary>
    public void CheckAnimationE()
    {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().setP(true);
    }

    /// <summary>
    /// The target object's name is "down" joined with GalleryScene.broj; for example, broj 3 gives
    /// "down3". That object, br and the tag "slikaB" are passed to MoveChild.
    /// </summary>
    public void changeLayerB(int br)
    {

        GameObject.Find("Main Camera").GetComponent<GalleryScene>().MoveChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaB");

    }

    /// <summary>
    /// Same as changeLayerB but passes "slikaA" to MoveChild.
    /// </summary>
    public void changeLayerA(int br)
    {

        GameObject.Find("Main Camera").GetComponent<GalleryScene>().MoveChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaA");

    }

    /// <summary>
    /// Passes the same "down"+broj object and br to RenderChild with "slikaA".
    /// </summary>
    public void RenderLayerA(int br) {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().RenderChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaA");
    }



    /// <summary>
    /// Counterpart of RenderLayerA that passes "slikaB".
    /// </summary>
    public void RenderLayerB(int br)
    {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().RenderChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaB");
    }





    /// <summary>
    /// Has an empty body, so calling it has no effect and br is ignored.
    /// </summary>
    public void changeLayerABBack(int br)
    {

    }



    /// <summary>
    /// Maps the slider's x to one of ten levels using bands 0.484 wide from -2.18, with the last
    /// two bands ending at 2.0 and 2.18. Each matching band saves the level, sets the line colour,
    /// the label and the mask, then snaps the slider to the band's lower edge. Because the snap
    /// moves left and later bands test only larger x, at most one band applies per call. For
    /// example, x = 0.5 falls in (0.24, 0.724], giving level 6, bojeLinija[2], label ": 81", x
    /// snapped to 0.24, and mask 5 or 15.
    /// </summary>
    public void zamenaTezine() {
        // Logs the level saved before this call changes it.
        Debug.Log("zzz" + PlayerPrefs.GetInt("PuzzleLEvel", 1));

        // The first band alone includes its lower edge, so x = -2.18 and x = -1.696 both give
        // level 1.
        if (GameObject.Find("slajder").transform.position.x >= -2.18f && GameObject.Find("slajder").transform.position.x <= -1.696f)
        {
            PlayerPrefs.SetInt("PuzzleLEvel", 1);
            // Levels 1-3 use colour 0, levels 4-5 colour 1, levels 6-7 colour 2, level 8 colour 3,
            // and levels 9-10 colour 4.
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[0];
            // The label is the text of the fifteenth child node of the localisation XML, followed
            // by the level's number: 4, 9, 16, 25, 49, 81, 121, 144, 196 or 256.
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 4";
            // Snaps to the band's left edge, which is the same x that PodesiSlajder uses for this
            // level.
            GameObject.Find("slajder").transform.position = new Vector3(-2.18f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            // Mode defaults to "oble" when it has never been saved, so the first ten masks are
            // used until another mode is stored.
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[0];
            }
            else {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[10];
            }

        }
        // Level 2 covers (-1.696, -1.212]; the lower edge itself belongs to level 1.
        if (GameObject.Find("slajder").transform.position.x > -1.696f && GameObject.Find("slajder").transform.position.x <= -1.212f)
        {
            PlayerPrefs.SetInt("PuzzleLEvel", 2);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[0];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 9";
            GameObject.Find("slajder").transform.position = new Vector3(-1.696f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[1];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[11];
            }
        }
        if (GameObject.Find("slajder").transform.position.x > -1.212f && GameObject.Find("slajder").transform.position.x <= -0.728f)
        {
            PlayerPrefs.SetInt("PuzzleLEvel", 3);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[0];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 16";
            GameObject.Find("slajder").transform.position = new Vector3(-1.212f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[2];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[12];
            }
        }
        // Level 4 is the first band to switch the line colour, to bojeLinija[1].
        if (GameObject.Find("slajder").transform.position.x > -0.728f && GameObject.Find("slajder").transform.position.x <= -0.244f)
        {
            PlayerPrefs.SetInt("PuzzleLEvel", 4);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[1];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 25";
            GameObject.Find("slajder").transform.position = new Vector3(-0.728f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[3];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[13];
            }
        }
        if (GameObject.Find("slajder").transform.position.x > -0.244f && GameObject.Find("slajder").transform.position.x <= 0.24f)
        {
            PlayerPrefs.SetInt("PuzzleLEvel", 5);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[1];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 49";
            GameObject.Find("slajder").transform.position = new Vector3(-0.244f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[4];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[14];
            }
        }
        // Level 6 covers (0.24, 0.724] and snaps to 0.24.
        if (GameObject.Find("slajder").transform.position.x > 0.24f && GameObject.Find("slajder").transform.position.x <= 0.724f)
        {
            PlayerPrefs.SetInt("PuzzleLEvel", 6);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[2];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 81";
            GameObject.Find("slajder").transform.position = new Vector3(0.24f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[5];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[15];
            }
        }
        if (GameObject.Find("slajder").transform.position.x > 0.724f && GameObject.Find("slajder").transform.position.x <= 1.208f)
        {
            PlayerPrefs.SetInt("PuzzleLEvel", 7);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[2];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 121";
            GameObject.Find("slajder").transform.position = new Vector3(0.724f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[6];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[16];
            }
        }
        if (GameObject.Find("slajder").transform.position.x > 1.208f && GameObject.Find("slajder").transform.position.x <= 1.692f)
        {
            PlayerPrefs.SetInt("PuzzleLEvel", 8);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[3];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 144";
            GameObject.Find("slajder").transform.position = new Vector3(1.208f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[7];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[17];
            }
        }
        // Level 9 covers (1.692, 2.0], narrower than the standard 0.484 width because the track
        // ends at 2.18.
        if (GameObject.Find("slajder").transform.position.x > 1.692f && GameObject.Find("slajder").transform.position.x <= 2f)
        {
            PlayerPrefs.SetInt("PuzzleLEvel", 9);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[4];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 196";
            GameObject.Find("slajder").transform.position = new Vector3(1.692f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[8];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[18];
            }
        }
        // Level 10 covers only (2.0, 2.18] and snaps to the right end of the track.
        if (GameObject.Find("slajder").transform.position.x > 2f && GameObject.Find("slajder").transform.position.x <= 2.18f)
        {
            PlayerPrefs.SetInt("PuzzleLEvel", 10);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[4];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 256";
            GameObject.Find("slajder").transform.position = new Vector3(2.18f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[9];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[19];
            }
        }
   
    }

    /// <summary>
    /// Restores the slider, colour, label and mask from the saved level, using the same table as
    /// zamenaTezine but driven by the level number rather than by x. Saved levels outside 1 to 10
    /// match no branch and leave the scene unchanged.
    /// </summary>
    public void PodesiSlajder() {


        Debug.Log("yyy" + PlayerPrefs.GetInt("PuzzleLEvel", 1));

        // A missing PuzzleLEvel key reads as 1, so a fresh install shows the leftmost slider
        // position.
        if (PlayerPrefs.GetInt("PuzzleLEvel", 1) == 1)
        {
            GameObject.Find("slajder").transform.position = new Vector3(-2.18f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[0];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 4";
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[0];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[10];
            }
        }

        if (PlayerPrefs.GetInt("PuzzleLEvel", 1) == 2)
        {
            GameObject.Find("slajder").transform.position = new Vector3(-1.696f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[0];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText+": 9";
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[1];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[11];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 1) == 3)
        {
            GameObject.Find("slajder").transform.position = new Vector3(-1.212f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[0];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 16";
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[2];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[12];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 1) == 4)
        {
            GameObject.Find("slajder").transform.position = new Vector3(-0.728f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[1];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 25";
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[3];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[13];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 1) == 5)
        {
            GameObject.Find("slajder").transform.position = new Vector3(-0.244f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[1];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 49";
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[4];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[14];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 1) == 6)
        {
            GameObject.Find("slajder").transform.position = new Vector3(0.24f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[2];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 81";
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[5];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[15];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 1) == 7)
        {
            GameObject.Find("slajder").transform.position = new Vector3(0.724f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[2];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 121";
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[6];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[16];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 1) == 8)
        {
            GameObject.Find("slajder").transform.position = new Vector3(1.208f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[3];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 144";
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[7];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[17];
            }
        }
        if (PlayerPrefs.GetInt("PuzzleLEvel", 1) == 9)
        {
            GameObject.Find("slajder").transform.position = new Vector3(1.692f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[4];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 196";
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[8];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[18];
            }
        }
        // Level 10 places the slider at 2.18, the right end of the track, with the last colour and
        // the last mask of each mode set.
        if (PlayerPrefs.GetInt("PuzzleLEvel", 1) == 10)
        {
            GameObject.Find("slajder").transform.position = new Vector3(2.18f, GameObject.Find("slajder").transform.position.y, GameObject.Find("slajder").transform.position.z);
            GameObject.Find("boja").GetComponent<SpriteRenderer>().sprite = bojeLinija[4];
            GameObject.Find("PuzzleModeNames").GetComponent<TextMesh>().text = Lokalizacija.xmlHolder.ChildNodes[14].InnerText + ": 256";
            if (PlayerPrefs.GetString("Mode", "oble") == "oble")
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[9];
            }
            else
            {
                GameObject.Find("maskaZaIgru").GetComponent<SpriteRenderer>().sprite = maskeZaSlike[19];
            }
        }
    }
}
