/*
 * Makes the object blink forever. Trepni flips the texture offset between x 0 and 0.5 twice with
 * random delays. TrepniPauza then waits 3 or 4 seconds, since the int Range excludes 5, and
 * restarts Trepni.
 */
using System;
using UnityEngine;
using System.Collections;

public class Mis : MonoBehaviour
{
    void Start()
    {
		StartCoroutine(Trepni());	
    }
    
    void Update()
    {}

	IEnumerator TrepniPauza()
	{
		int random = Mathf.FloorToInt(UnityEngine.Random.Range(3, 5));
		yield return new WaitForSeconds(random);

		StartCoroutine(Trepni());
	}

	IEnumerator Trepni()
	{
		for (int i = 0; i < 2; i++)
		{
			float rnd = UnityEngine.Random.Range(0, 0.3f);
			transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, 0f);
			yield return new WaitForSeconds(0.3f + (i*0.2f) + rnd);
			rnd = UnityEngine.Random.Range(0, 0.3f);
			transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f, 0f);
			yield return new WaitForSeconds(0.1f + rnd);
		}
		StartCoroutine(TrepniPauza());
	}
}
