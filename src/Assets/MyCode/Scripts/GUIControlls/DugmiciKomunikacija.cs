/*
 * Forwards a button name to the Android activity's callFlurry method through
 * UnityPlayer.currentActivity; in the editor no Android activity exists, so nothing is sent.
 */
using UnityEngine;

public class DugmiciKomunikacija : MonoBehaviour
{
    public void ButtonClick(string button)
    {
        if (Application.isEditor == false)
        {
            using (var pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (var activity = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    activity.Call("callFlurry", button);
                }
            }
        }
    }
}
