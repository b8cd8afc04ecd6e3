/*
 * Scrolls the "Kontejner" object horizontally to the x value in the Puzzle component's pomeramo,
 * kept between two bounds, and moves "ImgSlider" so its x tracks how far the container sits from
 * the left bound. Start caches the Puzzle component, and PomeramoKontejner reads every position
 * and range value from it.
 */
using UnityEngine;

public class PomerajSlajder : MonoBehaviour
{
    private Puzzle pzScene;//referenca ka globalnoj skripti

    public static bool activePice;

    public static bool pomeramoParce = false;

    // Use this for initialization
    void Start()
    {
        // Expects Puzzle on this same GameObject; otherwise pzScene stays null and every later
        // read of it throws.
        pzScene = gameObject.GetComponent<Puzzle>();

    }

    void FixedUpdate()
    {
        if (pzScene.pomeraj)
        {
        }
    }

    void PomeramoKontejner()
    {
        // granica_levo is the larger x and granica_desno the smaller, so this holds only while the
        // target lies between them, bounds included.
        if (pzScene.pomeramo.x <= pzScene.granica_levo && pzScene.granica_desno <= pzScene.pomeramo.x)
        {
            GameObject.Find("Kontejner").transform.position = new Vector3(pzScene.pomeramo.x, GameObject.Find("Kontejner").transform.position.y, GameObject.Find("Kontejner").transform.position.z);

            float opsegOd163Pixela = pzScene.opsegVazenja / 100;
            float promjenaXpoParci = GameObject.Find("Kontejner").transform.position.x - pzScene.granica_levo;
            float dozvoljenruNaTimPoziciji = pzScene.velicinaLinije / 100;
            // Scales the container's offset by velicinaLinije/opsegVazenja: with opsegVazenja 200,
            // velicinaLinije 50 and the container 40 left of granica_levo, promena is -40/2*0.5 =
            // -10, which Abs turns into 10.
            float promena = promjenaXpoParci / opsegOd163Pixela * dozvoljenruNaTimPoziciji;
            promena = Mathf.Abs(promena);
            // Caps the slider at krajnjaPozZaSkrol when the scaled offset would carry it past that
            // end.
            if (pzScene.pocetnaPozZaSkrol + promena > pzScene.krajnjaPozZaSkrol)
            {
                GameObject.Find("ImgSlider").transform.position = new Vector3(pzScene.krajnjaPozZaSkrol, GameObject.Find("ImgSlider").transform.position.y, GameObject.Find("ImgSlider").transform.position.z);
            }
            else if (pzScene.pocetnaPozZaSkrol + promena >= pzScene.pocetnaPozZaSkrol)
            {
                GameObject.Find("ImgSlider").transform.position = new Vector3(pzScene.pocetnaPozZaSkrol + promena, GameObject.Find("ImgSlider").transform.position.y, GameObject.Find("ImgSlider").transform.position.z);
            }
            else
            {
                GameObject.Find("ImgSlider").transform.position = new Vector3(pzScene.pocetnaPozZaSkrol, GameObject.Find("ImgSlider").transform.position.y, GameObject.Find("ImgSlider").transform.position.z);
            }
        }
        else if (pzScene.pomeramo.x > pzScene.granica_levo)
        {
            GameObject.Find("Kontejner").transform.position = new Vector3(pzScene.granica_levo, GameObject.Find("Kontejner").transform.position.y, GameObject.Find("Kontejner").transform.position.z);
            GameObject.Find("ImgSlider").transform.position = new Vector3(pzScene.pocetnaPozZaSkrol, GameObject.Find("ImgSlider").transform.position.y, GameObject.Find("ImgSlider").transform.position.z);
        }
        else if (pzScene.granica_desno > pzScene.pomeramo.x)
        {
            GameObject.Find("Kontejner").transform.position = new Vector3(pzScene.granica_desno, GameObject.Find("Kontejner").transform.position.y, GameObject.Find("Kontejner").transform.position.z);
            GameObject.Find("ImgSlider").transform.position = new Vector3(pzScene.krajnjaPozZaSkrol, GameObject.Find("ImgSlider").transform.position.y, GameObject.Find("ImgSlider").transform.position.z);
        }
    }

}
