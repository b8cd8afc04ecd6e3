/*
 * Survives scene loads, plays indexed effect clips as one-shots, and loops background music whose
 * first track comes from the saved "SongNum" index; song changes restart playback only while the
 * saved "Sound" setting is "ON".
 */
using UnityEngine;

public class AudioScript :MonoBehaviour
{
	public AudioClip[] efekti;
	public AudioClip[] muzika;
	private AudioSource adSound;

	private int songNum;

	public bool bSound;

	private void Awake()
	{
		//zvuk za sva scene
		DontDestroyOnLoad(this);
		// The saved index must be within muzika's bounds, or the clip assignment below throws.
		songNum = PlayerPrefs.GetInt("SongNum", 0);
		
		adSound = gameObject.GetComponent<AudioSource>();
		adSound.clip = muzika[songNum];
	}

	void Start()
	{

	}

	public void PlaySoundEfect(bool tr, int broj) {

		if (tr) {
			GetComponent<AudioSource>().PlayOneShot(efekti[broj]);
		}
	}

	public void PlayBackGroundMusic(bool tr) {

		if (tr) {
			adSound.Play();
			adSound.loop=true;
		} else {
			adSound.Stop();
			adSound.loop=false;
		}
	}

	public void SetNewSong(int broj) {

		//zaustavi pa startuj novu pesmu
		if (PlayerPrefs.GetString("Sound", "OFF") == "ON") {
			adSound.Stop();
			adSound.loop=false;
		}

		// The clip is swapped even with sound off, so a later PlayBackGroundMusic(true) plays this
		// song.
		adSound.clip = muzika[broj];

		if (PlayerPrefs.GetString("Sound", "OFF") == "ON") {
			adSound.Play();
			adSound.loop=true;
		}
	}



	private void Update()
	{


	}

}
