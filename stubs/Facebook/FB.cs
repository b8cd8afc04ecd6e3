// Stand-in for the Facebook SDK for Unity (FB, FBResult, HttpMethod, MiniJSON).
// Sign-in is a service that is not rebuilt: initialising works, nobody is ever logged in, and every call that would
// need a signed-in user answers with an error (a test may have the player close the login dialog instead).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isGameShown);
    public delegate void FacebookDelegate(FBResult result);

    public enum HttpMethod { GET, POST, DELETE }

    public class FBResult
    {
        public FBResult(string text, string error = null) { Text = text; Error = error; }
        public string Text { get; }
        public string Error { get; }
        /// <summary>
        /// This is always null here, while the SDK fills it for image responses.
        /// </summary>
        public Texture2D Texture => null;
    }

    public static class FB
    {
        const string NotAvailable = "Facebook sign-in is not available";

        public static string AppId => "";
        public static string UserId => "";
        public static bool IsLoggedIn => false;

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null) =>
            onInitComplete?.Invoke();

        /// <summary>Set by a test: the player closes the login dialog, which then answers with no error and nobody logged in.</summary>
        public static bool LoginCancelled;

        public static void Login(string scope = "", FacebookDelegate callback = null)
        {
            if (LoginCancelled) callback?.Invoke(new FBResult(""));
            else Refuse(callback);
        }

        public static void API(string query, HttpMethod method, FacebookDelegate callback = null, WWWForm formData = null) => Refuse(callback);

        public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "",
            string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "",
            Dictionary<string, string[]> properties = null, FacebookDelegate callback = null) => Refuse(callback);

        public static void AppRequest(string message, string[] to = null, List<object> filters = null, string[] excludeIds = null,
            int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null) => Refuse(callback);

        static void Refuse(FacebookDelegate callback) => callback?.Invoke(new FBResult("", NotAvailable));
    }
}

namespace Facebook.MiniJSON
{
    using System.Linq;
    using System.Text.Json;

    public static class Json
    {
        /// <summary>List&lt;object&gt;, Dictionary&lt;string,object&gt;, long or double, string, bool or null.</summary>
        public static object Deserialize(string json)
        {
            // A null json throws ArgumentNullException here, which is not caught; MiniJSON returns
            // null instead.
            try { return Convert(JsonDocument.Parse(json).RootElement); }
            catch (JsonException) { return null; }
        }

        static object Convert(JsonElement e) => e.ValueKind switch
        {
            JsonValueKind.Object => e.EnumerateObject().ToDictionary(p => p.Name, p => Convert(p.Value)),
            JsonValueKind.Array => e.EnumerateArray().Select(Convert).ToList(),
            JsonValueKind.String => e.GetString(),
            JsonValueKind.Number => e.TryGetInt64(out long l) ? l : (object)e.GetDouble(),
            JsonValueKind.True => true,
            JsonValueKind.False => false,
            _ => null
        };
    }
}
