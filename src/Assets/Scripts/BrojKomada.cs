/*
 * Keeps a name-to-position dictionary alive across scene loads, starting it afresh in Start when
 * PodesiScenu.scene is "GamePage".
 */
using UnityEngine;
using System.Collections.Generic;

public class BrojKomada : MonoBehaviour 
{
    public Dictionary<string, Vector3> dictionary = new Dictionary<string, Vector3>();

	void Awake () 
    {
		DontDestroyOnLoad (this);
	}

    void Start()
    {
        if (PodesiScenu.scene == "GamePage")
        {
            dictionary = new Dictionary<string, Vector3>();
        }
    }

    void Update()
    {}
}
