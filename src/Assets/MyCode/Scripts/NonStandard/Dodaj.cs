/*
 * Lays out five small cubes in a row across the plane under this object, then lets the mouse drag
 * either one cube or this container. Each press raycasts from the camera. A hit whose name
 * contains "Obj" enlarges that cube, detaches it from the container and makes it follow the
 * cursor. A hit on "Contejner" slides this object along x. Dragging lasts until the button is
 * released.
 */
using UnityEngine;

public class Dodaj : MonoBehaviour
{
		GameObject obj;
		string clickedOn;
		bool pomeraj;
		Vector3 pomeramo;

		private RaycastHit hitInfo;
		
		int dist=2;
		Vector3 offset = new Vector3(0, 0, 0);

		void Start()
		{
				Debug.Log("Child Objects: " + CountChildren(transform));
				float width = GameObject.Find("Plane").GetComponent<Renderer>().bounds.size.x / 2;

				for (int i = 0; i < 5; i++)
				{
						GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
						go.transform.name = "Obj" + i;
						// Cubes sit dist apart from the plane's left edge, shifted by half a cube:
						// with width 5 and an unscaled cube 1 wide, Obj0 lands at x -4.5 and Obj1
						// at -2.5.
						go.transform.position = new Vector3(dist * i - width + go.GetComponent<Renderer>().bounds.size.x / 2, transform.position.y, transform.position.z);
						go.transform.localScale = new Vector3(0.5f, 0.4f, 0.3f);
						go.transform.parent = gameObject.transform;
				}
		}

		void Update()
		{
				if (Input.GetMouseButtonDown(0))
				{
						clickedOn = RaycastFunct(Input.mousePosition);
			

						if (clickedOn.Contains("Obj"))
						{
								offset = GameObject.Find(clickedOn).transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, transform.position.z));
								GameObject.Find(clickedOn).transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
								Debug.Log(clickedOn);

								pomeraj = true;
						}

						if (clickedOn == "Contejner")
						{
							Debug.Log(Camera.main.ScreenToWorldPoint(Input.mousePosition));
								offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, transform.position.y, transform.position.z));
								pomeraj = true;
								Debug.Log(clickedOn);
						}
				}

				if (pomeraj)
				{
						pomeramo = Camera.main.ScreenToWorldPoint(Input.mousePosition) + offset;

						// The container only moves while the target x stays strictly between -2.3
						// and 3; outside that range it keeps its last position.
						if (clickedOn == "Contejner" && pomeramo.x > -2.3f && pomeramo.x < 3)
						{
								transform.position = new Vector3(pomeramo.x, transform.position.y, transform.position.z);
						}
			
						if (clickedOn.Contains("Obj"))
						{
								GameObject.Find(clickedOn).transform.position = new Vector3(pomeramo.x, pomeramo.y, transform.position.z);
								GameObject.Find(clickedOn).transform.parent = null;
						}
				}

				if (Input.GetMouseButtonUp(0))
				{
						pomeraj = false;
				}
		}

		int CountChildren(Transform trans)
		{
				int n = 0;
				foreach (Transform child in trans)
				{
						Debug.Log("Child: " + child);
						n++;
						n += CountChildren(child);
				}
				return n;
		}

		string RaycastFunct(Vector3 mousePosition)
		{
				this.hitInfo = new RaycastHit();
		
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
				if (Physics.Raycast(ray, out this.hitInfo))
				{
						Debug.Log(this.hitInfo.transform.name);
						return this.hitInfo.transform.name;

				}
				else
				{
						// A miss returns a single space, which matches neither drag target, so no
						// drag starts.
						return " ";
				}
		}
}
