/*
 * Wraps the Facebook SDK for initialising, logging in, sharing a screenshot, posting a feed story
 * and sending friend invites. Start waits three seconds and then calls FB.Init, and OnInitComplete
 * sets the static isInit flag. Login and sharing go through one flow: FBLOGIN calls CallFBLogin,
 * LoginCallback then shares the PodesiScenu image or opens the invite selector, and failures call
 * CheckFaceShare on the Android activity with texts from Lokalizacija. The pozovi_fb_login flag
 * lets a repeated login request skip straight to sharing. bInviteFriends records that a login was
 * started for an invite.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook;
using UnityEngine;

public class fb_ : MonoBehaviour
{
    public static bool isInit = false;
    /// <summary>
    /// pozovi_fb_login is true once a login attempt has started or succeeded. It is cleared on
    /// failure, cancellation and init completion.
    /// </summary>
    bool pozovi_fb_init = true;
    bool pozovi_fb_login = false;
    string lastResponse = string.Empty;

    List<string> requests = new List<string>();
    Texture2D lastResponseTexture;

    bool bInviteFriends = false;

    string FriendSelectorTitle = "Invite friend to play";
    string FriendSelectorMessage = "Join me in game Christmas Puzzle!";
    
    /// <summary>
    /// A JSON array that CallAppRequestAsFriendSelector parses into the filters list.
    /// </summary>
    string FriendSelectorFilters = "[\"app_non_users\",\"all\",\"app_users\"]";

    string FriendSelectorData = "{}";

    string FriendSelectorExcludeIds = string.Empty;

    string FriendSelectorMax = string.Empty;

    //status
    string status = "Ready";

    //api
    string ApiQuery = string.Empty;

    bool fbShow = false;

    void Awake()
    {
        DontDestroyOnLoad(this);
        
        
    }

    void Start()
    {

            Debug.Log("Start Init");
            SetParm();

    }

    /// <summary>
    /// The three-second delay runs before FB.Init, so nothing that needs the SDK may run in the
    /// first seconds after Start.
    /// </summary>
    IEnumerator WaitToInitFB()
    {
        Debug.Log("WaitToInitFB");
        yield return new WaitForSeconds(3f);
        CallFBInit();
    }


    public void CallFBInit()
    {
        FB.Init(OnInitComplete, OnHideUnity, null);
    }

    public void SetParm()
    {
        // isInit is static, so a second instance or a later call does not start the SDK again.
        if (!isInit)
        {
            StartCoroutine("WaitToInitFB");
        }
    }



    private void OnInitComplete()
    {
        Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);

        isInit = true;
        pozovi_fb_login = false;
        Debug.Log("OnInitComplete");
    }

    public void FBLOGIN()
    {
        Debug.Log("FBLOGIN");
        CallFBLogin();
        fbShow = true;
    }

    /// <summary>
    /// The SDK reports whether the game is visible; fbShow is true while it is hidden.
    /// </summary>
    void OnHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            fbShow = true;
        }
        else
        {
            fbShow = false;
        }
    }


    void CallFBLogin()
    {
        Debug.Log("CallFBLogin");

        // On the first call the flag is false, so a login starts. While it stays true, later calls
        // bypass login and share the photo at once.
        if (!pozovi_fb_login)
        {
            pozovi_fb_login = true;

            if (!FB.IsLoggedIn)
            {
                FB.Login("email,user_friends,publish_actions", LoginCallback);
                Debug.Log("Log In");
            }
            else
            {

                // With a null result, LoginCallback skips the error branch and, since the user is
                // logged in, goes on to invite or share.
                LoginCallback(null);
                Debug.Log("LoginCallback(null)");

            }
        }
        else
        {
            StartCoroutine(GameObject.Find("GameObjectFB").GetComponent<fb_>().SharePhoto(GameObject.Find("SetSettings").GetComponent<PodesiScenu>().IMG));
        }
    }



    void LoginCallback(FBResult result)
    {

        if (result != null && result.Error != null)
        {
            lastResponse = "Error Response:\n" + result.Error;
            Debug.Log(result.Error);
            fbShow = false;
            pozovi_fb_login = false;

            if (!Application.isEditor)
            {
                using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {

                    using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        // Children 39 and 49 of the localization XML are passed to the native
                        // dialog, the same pair used for a failed share.
                        obj_Activity.Call("CheckFaceShare", Lokalizacija.xmlHolder.ChildNodes[39].InnerText, Lokalizacija.xmlHolder.ChildNodes[49].InnerText);
                    }
                }
            }

        }
        else if (!FB.IsLoggedIn)
        {
            lastResponse = "Login cancelled by Player";

            fbShow = false;
            pozovi_fb_login = false;


            if (!Application.isEditor)
            {
                using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {

                    using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        obj_Activity.Call("CheckFaceShare", Lokalizacija.xmlHolder.ChildNodes[39].InnerText, Lokalizacija.xmlHolder.ChildNodes[49].InnerText);
                    }
                }
            }
        }
        else if (bInviteFriends == true)
        {
            InviteFriends();
            bInviteFriends = false;
            lastResponse = "Login was successful!";
            pozovi_fb_login = true;
        }
        else
        {
            lastResponse = "Login was successful!";
            pozovi_fb_login = true;

            StartCoroutine(GameObject.Find("GameObjectFB").GetComponent<fb_>().SharePhoto(GameObject.Find("SetSettings").GetComponent<PodesiScenu>().IMG));
        }
    }

    void APICallback(FBResult result)
    {
        // Each string returned here is used as a Graph path: it is fetched with GET, and its reply
        // comes to APICallback2.
        requests = Util.DeserializeAllRequests(result.Text);

        foreach (string r in requests)
        {
            Debug.Log(" REQ:   " + r);
            FB.API(r, HttpMethod.GET, APICallback2);
        }

    }

    void APICallback2(FBResult result)
    {
        Debug.Log(result.Error);
        Debug.Log(result.Text);

        // After each GET reply, if two or more ids are stored, a DELETE goes out for the first.
        // With three ids that means three GETs and up to three DELETEs, all for requests[0].
        if (requests.Count >= 2)
        {
            Debug.Log("Brisanje");
            FB.API(requests[0], HttpMethod.DELETE, APICallback3);
        }
    }

    void APICallback3(FBResult result)
    {
        Debug.Log(result.Error);
        Debug.Log(result.Text);
    }

    public void InviteFriends()
    {
        Debug.Log("InviteFriends");
        // Set before the login check, so that if a login is needed, LoginCallback continues to the
        // invite.
        bInviteFriends = true;

        if (FB.IsLoggedIn)
        {
            Debug.Log("1");
            CallAppRequestAsFriendSelector();
        }
        else
        {
            Debug.Log("2");
            FBLOGIN();
        }

    }

    public static IEnumerator ShareGame()
    {
        // Waiting for the end of the frame lets the frame finish rendering before the SDK call.
        yield return new WaitForEndOfFrame();


        FB.Feed(
            toId: "",
            link: "http://apps.facebook.com/" + FB.AppId + "/?challenge_brag=" + (FB.IsLoggedIn ? FB.UserId : "guest"),
            linkName: "Checkout my Puzzle greatness!",
            linkCaption: "Check game",
            linkDescription: "",
            picture: "https://games.example/fb_games/halloweenjigsawpuzzles/Slike/iconica-krug.png",
            mediaSource: "",
            actionName: "",
            actionLink: "",
            reference: "",
            properties: null,
            callback: null);
        Debug.Log(FB.AppId);

    }

    public IEnumerator SharePhoto(Texture tex)
    {
        yield return new WaitForEndOfFrame();

        // The cast to Texture2D throws if the texture passed in is of another kind.
        int width = tex.width;
        int height = tex.height;

        // The pixels are copied into a new RGB24 texture with no mipmaps before PNG encoding, and
        // the copy is destroyed right after encoding.
        Texture2D facetext = new Texture2D(width, height, TextureFormat.RGB24, false);

        Color[] pix = ((Texture2D)tex).GetPixels(0, 0, width, height);
        facetext.SetPixels(pix);
        facetext.Apply();

        byte[] photo = facetext.EncodeToPNG();
        Destroy(facetext);

        Debug.Log(photo.Length);

        WWWForm wwwForm = new WWWForm();
        wwwForm.AddBinaryData("image", photo, "SharedPhoto.png");

        // The upload is sent asynchronously and its result goes to Callback. The native message
        // below does not wait for it and depends only on the encoded size and the login state.
        FB.API("me/photos", HttpMethod.POST, Callback, wwwForm);

        if (!Application.isEditor)
            {
                using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        if (photo.Length > 0 && FB.IsLoggedIn == true)
                        {
                            // Child 38 is the success text and child 39 the failure text; child 49
                            // goes with both.
                            obj_Activity.Call("CheckFaceShare", Lokalizacija.xmlHolder.ChildNodes[38].InnerText, Lokalizacija.xmlHolder.ChildNodes[49].InnerText);
                        }
                        else
                        {
                            obj_Activity.Call("CheckFaceShare", Lokalizacija.xmlHolder.ChildNodes[39].InnerText, Lokalizacija.xmlHolder.ChildNodes[49].InnerText);
                        }

                    }
                }
            }
        

    }



    void CallAppRequestAsFriendSelector()
    {
        // Ovo je potrebno da se ne bi slucajno klikalo i na samu igru.. poziva se na fejsbuk i pauziranju
        gameObject.SendMessage("PAUZA");


        int? maxRecipients = null;

        // An empty value leaves maxRecipients null. A value that will not parse stores the error
        // text in status and also leaves it null.
        if (FriendSelectorMax != string.Empty)
        {
            try
            {
                maxRecipients = int.Parse(FriendSelectorMax);
            }
            catch (Exception e)
            {
                status = e.Message;
            }
        }

        // The comma-separated exclude list becomes excludeIds; an empty string gives null.
        string[] to = (FriendSelectorExcludeIds == string.Empty) ? null : FriendSelectorExcludeIds.Split(',');

        List<object> filters = null;
        if (!string.IsNullOrEmpty(FriendSelectorFilters))
        {
            try
            {
                filters = Facebook.MiniJSON.Json.Deserialize(FriendSelectorFilters) as System.Collections.Generic.List<object>;
            }
            catch
            {
                // A parse failure is rethrown as a plain Exception, so the invite is not sent.
                throw new Exception("JSON Parse error");
            }
        }

        Debug.Log("1 FB");
        FB.AppRequest(
            message: FriendSelectorMessage,
            to: null,
            filters: filters,
            excludeIds: to,
            maxRecipients: maxRecipients,
            data: FriendSelectorData,
            title: FriendSelectorTitle,
            callback: Callback);
        Debug.Log("2 FB");

    }

    void Callback(FBResult result)
    {
        lastResponseTexture = null;

        // Some platforms return the empty string instead of null.
        if (!string.IsNullOrEmpty(result.Error))
        {
            lastResponse = "Error Response:\n" + result.Error;
        }
        else if (!ApiQuery.Contains("/picture"))
        {
            lastResponse = "Success Response:\n" + result.Text;
        }
        else
        {
            lastResponseTexture = result.Texture;
            lastResponse = "Success Response:\n";
        }
    }
}
