/*
 * Holds static animation state that every instance shares. Awake replaces the name list,
 * CountChildren appends each direct child's name and counts them, and Reset rewinds pozicija to 0
 * and points obrnuto at the last list index.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationSettings : MonoBehaviour 
{
	private float fVreme;
	public Vector3 staraPozicija;
	public Vector3 novaPozicija;
	public float vel;
	public static int pozicija;
    public static List<string> list = null;
	public static int obrnuto;
	public bool kreni;

	string scene;

	public static bool pocniAnimacijuNaDole;
	public static bool pocniAnimacijuNaGore;
	public static bool pocniAnimacijuNaDoleObrnuto;

	void Awake () 
    {
        list = new List<string>();
	    scene = Application.loadedLevelName;
	}

	void Start () {
		kreni = true;
	}
	

    void FixedUpdate()
    {
		if (pocniAnimacijuNaDole) {
		}
		if (pocniAnimacijuNaGore) {
		}
		if (pocniAnimacijuNaDoleObrnuto) {
		}
		
    }

	public static int CountChildren(Transform trans) {
        int n = 0;
        foreach (Transform r in trans)
        {
            list.Add(r.name);
            n++;
        }
		
        return n;
    }

	public static void Reset()
	{
		pozicija = 0;
		// Awake must have run first, or list is null; an empty list gives obrnuto -1.
		obrnuto = list.Count - 1;
	}

}
