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
            Debug.Log(www.error);
        }
        else
        {
           // Dodato da pre povlacenja slike iz gallerija ugasi reklamu
           GameObject.Find("Main Camera").GetComponent<GalleryScene>().CallIntro();

             //kreiranje Texture osnove spram skinute slike (visine i sirine slike)

            teks = new Texture2D(((Texture)www.texture).width, ((Texture)www.texture).height, TextureFormat.ARGB32, false);

            //Ucitaj sliku u Texture2D
            www.LoadImageIntoTexture(teks);

            this.gameObject.transform.localScale = new Vector3(((Texture)www.texture).width / (((Texture)www.texture).height * 5f), this.gameObject.transform.localScale.y, ((Texture)www.texture).height / (((Texture)www.texture).height * 5f));
            this.GetComponent<Renderer>().material.mainTexture = teks;

            PodesiScenu.SetPhoneImage = true;
        }

        //Oslobodi WWW objekat
        www.Dispose();

    }
}
