/*
 * Parses a JSON reply with MiniJSON and collects, as strings, the "id" of each object in its
 * top-level "data" array.
 */
using System.Collections.Generic;

public class Util
{
    /// <summary>
    /// Vraca id-eve zahteva iz odgovora na "apprequests" ({"data":[{"id":...}]})
    /// </summary>
    public static List<string> DeserializeAllRequests(string odgovor)
    {
        List<string> zahtevi = new List<string>();
        Dictionary<string, object> json = Facebook.MiniJSON.Json.Deserialize(odgovor) as Dictionary<string, object>;
        object data;
        // A reply that is not an object, or has no "data" array, gives an empty list; entries
        // without "id" are skipped, so {"data":[{"id":7},{}]} gives ["7"].
        if (json == null || !json.TryGetValue("data", out data) || !(data is List<object>))
            return zahtevi;
        foreach (object zahtev in (List<object>)data)
        {
            Dictionary<string, object> z = zahtev as Dictionary<string, object>;
            if (z != null && z.ContainsKey("id"))
                zahtevi.Add(z["id"].ToString());
        }
        return zahtevi;
    }
}
