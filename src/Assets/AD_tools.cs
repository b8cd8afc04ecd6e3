/*
 * Calls ad functions that live in the Android activity: each static method gets
 * UnityPlayer.currentActivity and calls a named Java method on it, and in the Editor it returns
 * early or fakes success instead. Reward-video state is kept in static flags. DaLiImaVideo asks
 * the activity about video availability and returns imaRewardVideo, which only IZ_AS_DaLiImaVideo
 * writes. IZ_AS_OdgledanVideo passes a finished-video result to one of two scene objects, picked
 * by pozivZaZvezdicu. The instance methods take one string, as messages sent to a GameObject do.
 */
using UnityEngine;

public class AD_tools : MonoBehaviour
{

    public static bool imaRewardVideo;
    public static bool odgledanVideo;
    /// <summary>
    /// Starts true and is set back to true after every IZ_AS_OdgledanVideo, so a caller that wants
    /// the second route must set it to false before each video.
    /// </summary>
    public static bool pozivZaZvezdicu = true;

    public static bool isBannerLoaded;
    public static bool canShowBanner;


    public static void showInterstitial(string lokacija)
    {
        if(Application.isEditor){
           return;
        }
        
        using (AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                activity.Call("Eclipse_Reklame", lokacija);
            }
        }
    }
    
    /// <summary>
    /// The flag is read right after the request is sent, so the result is whatever
    /// IZ_AS_DaLiImaVideo stored last, not necessarily the answer to this call. In the Editor no
    /// request is sent and the flag keeps its current value.
    /// </summary>
    public static bool DaLiImaVideo(){
        
        Debug.Log("DaLiImaVideo");
        
        if(!Application.isEditor){
            using (AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    activity.Call("ImaLiVideoReward", "");
                }
            }
        }
        
        Debug.Log("Bool promenljiva za video: " + AD_tools.imaRewardVideo);
        
        return imaRewardVideo;
    }

    public static void PrikaziRewardVideo(){
        
        if(Application.isEditor){
           // The Editor has no ad to show, so it counts as watched at once.
           AD_tools.odgledanVideo = true;
           return;
        }
        
        using (AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                activity.Call("ShowRewardVide0", "");
            }
        }
        
        // Set as soon as the Java call returns, whatever the ad did.
        odgledanVideo = true;
    }
    
    public void IZ_AS_DaLiImaVideo(string ima){
        
        Debug.Log("IZ_AS_DaLiImaVideo");

        // Only the exact text "ima" turns the flag on; anything else, the empty string included,
        // turns it off. A null argument throws here.
        if(ima.Equals("ima")){
            Debug.Log("Udje li u IZ_AS_DaLiImaVideo then grana");
            imaRewardVideo = true;
            
            Debug.Log("IZ_AS_DaLiImaVideo u da grani imaVideo: " + imaRewardVideo);
        }
        else{
            Debug.Log("Udje li u IZ_AS_DaLiImaVideo else grana");
            imaRewardVideo = false;
            
            Debug.Log("IZ_AS_DaLiImaVideo u ne grani imaVideo: " + imaRewardVideo);
        }
    }
    
    public void IZ_AS_OdgledanVideo(string ima){
        Debug.Log("IZ_AS_OdgledanVideo");
        
        // GameObject.Find returns null when no object has that name, and the SendMessage call then
        // throws.
        if(pozivZaZvezdicu){
            GameObject.Find("Main Camera").SendMessage("ActivatePhoto", ima);
        }
        else{
            GameObject.Find("Skripta").SendMessage("nastaviSaKlikPosleVidea", ima);
        }

        // Resets the route after each use, so the Main Camera path is the default.
        pozivZaZvezdicu = true;
    }



     public static void ShowBanner(){
        
        if(Application.isEditor){
           return;
        }
        
        using (AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                activity.Call("ShowBanner", "");
            }
        }
    }
    
     public static void HideBanner(){
        
        if(Application.isEditor){
           return;
        }
        
        using (AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                activity.Call("HideBanner", "");
            }
        }
    }

	void Start () {
	
    }
	
	// Update is called once per frame
	void Update () {
	
    }

    void OnEnable()
    {
        // Keeps the object across scene loads, so the instance callbacks stay reachable.
        DontDestroyOnLoad(this.gameObject);
    } 
}
