/*
 * Keeps the screen size in the static ScreenSize and survives scene loads. In a web player,
 * ScreenSize starts at CanvasSize (360x600), and a coroutine checks the screen every 0.3 s after a
 * 2 s delay. On a change, it stores the new width and height and calls onScreenSizeChanged on the
 * PodesiScenu of SetSettings. Elsewhere, the size is read once in Start or through InitSize.
 */
using UnityEngine;
using System.Collections;


/// <summary>
/// Skaliranje rezolucije
/// </summary>
public class Resize : MonoBehaviour {
	int lastWidth;
	int lastHeight  ;

	bool stay = true;

	public static Vector2 ScreenSize;
	public static Vector2 CanvasSize = new Vector2(360,600);


	void Awake(){
		calculate_rects();
        DontDestroyOnLoad(this);
	}

	public static void InitSize()
	{
		if(Application.isWebPlayer)
		{
			ScreenSize = CanvasSize;
		}else{
			ScreenSize.x = Screen.width;
			ScreenSize.y = Screen.height;
		}
	}

	// Use this for initialization
	void Start () {

        if (Application.isWebPlayer)
        {
            ScreenSize = CanvasSize;

            lastWidth = Screen.width;
            lastHeight = Screen.height;

            StartCoroutine(check_for_resize());
        }
        else
        {
            ScreenSize.x = Screen.width;
            ScreenSize.y = Screen.height;
            lastWidth = Screen.width;
            lastHeight = Screen.height;
        }

    }

	IEnumerator check_for_resize(){

		yield return new WaitForSeconds(2f);
		while(stay){
			if(lastWidth != Screen.width || lastHeight != Screen.height)
			{
				calculate_rects();
				lastWidth = Screen.width;
				lastHeight = Screen.height;

				ScreenSize.x = Screen.width;
				ScreenSize.y = Screen.height;

                GameObject.Find("SetSettings").GetComponent<PodesiScenu>().onScreenSizeChanged();

            }
			
			yield return new WaitForSeconds(0.3f);
		}
	}

	void OnDestroy(){
		// Ends the polling loop once the object is destroyed.
		stay = false;
	}
		
	void calculate_rects(){
	}
}
