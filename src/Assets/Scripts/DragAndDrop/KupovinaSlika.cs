/*
 * Tracks which pictures are unlocked, both in the static OtvoreneSlike list and as a
 * semicolon-separated string in PlayerPrefs under "OTVORENE". Podesi builds the list from "1" to
 * "10" plus the saved names. SlikaOtvorena checks only that in-memory list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class KupovinaSlika : MonoBehaviour
{
	public static List<string> OtvoreneSlike = new List<string>();

	public static bool SlikaOtvorena(string nazivSlike)
	{
		return OtvoreneSlike.Contains(nazivSlike);
	}

	public static void Podesi()
	{
		for (int i = 1; i <= 10; i++)
		{
			OtvoreneSlike.Add(i.ToString());
		}

		string otvoreneSlike = PlayerPrefs.GetString("OTVORENE", string.Empty);
		string[] listaSlika = otvoreneSlike.Split(';');
		// A saved "11;12;" splits into "11", "12" and an empty piece, which the Trim check skips.
		foreach (string naziv in listaSlika)
		{
			if (naziv.Trim() != string.Empty)
			{
				OtvoreneSlike.Add(naziv.Trim());
			}
		}

		Debug.Log("OTVORENE: " + OtvoreneSlike.Count);

	}
		

	public static void PovratakKupljenog()
	{
		Debug.Log("RESTORE");
		string otvoreneSlike = string.Empty;
		otvoreneSlike = "11;12;15;";

		// Only PlayerPrefs changes here, as in OtvoriViseSlika and PonistiSveKupovineSlika;
		// OtvoreneSlike shows the change after the next Podesi.
		PlayerPrefs.SetString("OTVORENE", otvoreneSlike);
	}

	public static void OtvoriSliku(string _naziv)
	{
		if (!SlikaOtvorena(_naziv))
		{
			OtvoreneSlike.Add(_naziv.Trim());
			string temp = PlayerPrefs.GetString("OTVORENE", string.Empty);
			PlayerPrefs.SetString("OTVORENE", temp + _naziv + ";");
		}
	}
		

	public static void OtvoriViseSlika(string _listaNaziva)
	{
		PlayerPrefs.SetString("OTVORENE", _listaNaziva);
	}

	public static void PonistiSveKupovineSlika()
	{
		PlayerPrefs.SetString("OTVORENE", string.Empty);
	}
}
