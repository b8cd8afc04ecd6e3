using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


//Unijeti tipa slike (*.png, *.jpg) u rezoluciji 1024x1024
public class Postavi : MonoBehaviour
{

    /// <summary>
    /// Texture2D do koje asociramo downloadovanu sliku
    /// </summary>
    public static Texture2D teks;

    /// <summary>
    /// zapamti ime fajla kome skidamo sliku
    /// </summary>
    string imefajla = string.Empty;

    /// <summary>
    /// Putanja do slike
    /// </summary>
    string putanjaf = "/Puzzle/";

    void Awake()
    {

    }
    void Start()
    {
    }

    /// <summary>
    /// Pretvaranje jpg ili png slike u Texture2D
    /// </summary>
    /// <param name="path">Path do .png ili .jpg</param>
    /// <returns></returns>
    IEnumerator PostaviSliku(string path)
    {
        Debug.Log("Upao si ovde!");
      

        WWW www = new WWW("file:///" + path);
        yield return www;

        //Ucitaj download status
        if (!string.IsNullOrEmpty(www.error))
        {
            // On a load error only this message is logged; the previous texture, scale and
            // SetPhoneImage stay as they were.
            Debug.Log(www.error);
        }
        else
        {
           // Dodato da pre povlacenja slike iz gallerija ugasi reklamu
           GameObject.Find("Main Camera").GetComponent<GalleryScene>().CallIntro();

             //kreiranje Texture osnove (LoadImageIntoTexture joj daje visinu i sirinu skinute slike), prethodna se unistava

            if (teks != null) Destroy(teks);
            teks = new Texture2D(2, 2, TextureFormat.ARGB32, false);

            //Ucitaj sliku u Texture2D
            www.LoadImageIntoTexture(teks);

            // Height maps to z and always stays 0.2, while x keeps the aspect: a 1024x768 image
            // gives x = 1024 / 3840 ≈ 0.27.
            this.gameObject.transform.localScale = new Vector3(teks.width / (teks.height * 5f), this.gameObject.transform.localScale.y, teks.height / (teks.height * 5f));
            this.GetComponent<Renderer>().material.mainTexture = teks;

            // This is set only after a successful load.
            PodesiScenu.SetPhoneImage = true;
        }

        //Oslobodi WWW objekat
        www.Dispose();

    }
}
