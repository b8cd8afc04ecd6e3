/*
 * Seeds PlayerPrefs flags at startup, keeps this object across scene loads, and loads the
 * "GalleryPage" scene after a 0.7-second coroutine delay; two public setters store language and
 * market strings.
 */
using UnityEngine;
using System.Collections;

public class splashScreen : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		PlayerPrefs.SetString ("Preskoci_Interstitial_Home", "Yes");
		PlayerPrefs.SetString ("PrviUlazReklama", "Yes");
		DontDestroyOnLoad (gameObject);
		// Only an absent or empty Mode gets the default, so a stored choice persists.
		if (PlayerPrefs.GetString ("Mode", "") == "") {
			PlayerPrefs.SetString ("Mode", "ravne");
		}

		PlayerPrefs.SetString ("market", "googleplay");
		StartCoroutine (Dogadjaj ());
	}
	
	IEnumerator Dogadjaj ()
	{
		yield return new WaitForSeconds (0.7f);
		Application.LoadLevel ("GalleryPage");

	}

	public void PodesiJezik (string jezik)
	{
		PlayerPrefs.SetString ("jezik", jezik);
	}

	public void MarketJe (string market)
	{
		PlayerPrefs.SetString ("market", market);
	}
}
