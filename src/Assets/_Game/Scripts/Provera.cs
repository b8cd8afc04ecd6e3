/*
 * Relays calls to the GalleryScene on Main Camera. Two methods set its flag through setP. The rest
 * find the object named "down" plus GalleryScene's broj (or backChange), pass it with the given
 * index and "slikaA" or "slikaB" to MoveChild or RenderChild, and log that name and index.
 */
using UnityEngine;

public class Provera : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    


    }

    /// <summary>
    /// Passes false to setP, while CheckAnimationE passes true.
    /// </summary>
    public void CheckAnimationB()
    {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().setP(false);

    }

    public void CheckAnimationE()
    {
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().setP(true);

    }


    public void changeLayerB(int br)
    {

        // The object name is built at call time, so broj must already hold the wanted number; if
        // no object has that name, Find returns null and MoveChild receives null.
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().MoveChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaB");
        Debug.Log("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj + " " + br);


    }



    public void changeLayerA(int br)
    {

        GameObject.Find("Main Camera").GetComponent<GalleryScene>().MoveChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaA");
        Debug.Log("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj + " " + br);


    }

    public void RenderLayerA(int br)
    {

        GameObject.Find("Main Camera").GetComponent<GalleryScene>().RenderChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaA");
        Debug.Log("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj + " " + br);


    }

    public void RenderLayerB(int br)
    {

        GameObject.Find("Main Camera").GetComponent<GalleryScene>().RenderChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj), br, "slikaB");
        Debug.Log("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().broj + " " + br);


    }

    public void RenderLayerBack(int br)
    {

        // Same as RenderLayerB, but picks the object by backChange instead of broj.
        GameObject.Find("Main Camera").GetComponent<GalleryScene>().RenderChild(GameObject.Find("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().backChange), br, "slikaB");
        Debug.Log("down" + GameObject.Find("Main Camera").GetComponent<GalleryScene>().backChange + " " + br);


    }

    public void changeLayerABBack(int br)
    {
    }
}
