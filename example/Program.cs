// The start: what Unity's player does with the first scene. It makes the splash object with its script,
// splashScreen, runs frames until the game asks for the next level, and prints what the splash set.
using System;
using UnityEngine;

new GameObject("splashScreen").AddComponent<splashScreen>();
while (Host.LoadedLevels.Count == 0)
    Host.Frames();

foreach (string key in new[] { "Preskoci_Interstitial_Home", "PrviUlazReklama", "Mode", "market" })
    Console.WriteLine(key + " = " + PlayerPrefs.GetString(key));
Console.WriteLine("next level: " + Host.LoadedLevels[0] + " after " + Time.time.ToString("0.00") + " s");
