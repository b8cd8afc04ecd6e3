/*
 * When a collider leaves this trigger, it clears take on the Puzzle of empty_LevelControl and
 * scales the object's x and y to that Puzzle's Sx and Sy, then pushes it 100 units along z, keeps
 * it off the camera's left edge, removes its Rigidbody and sets Puzzle.madeMove.
 */
using UnityEngine;

public class PovecajKomponentu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
    }


    void OnTriggerExit(Collider other)
    {

        Debug.Log("Exit "+other.transform.name);

       Debug.Log("Take OK!");

       GameObject.Find("empty_LevelControl").GetComponent<Puzzle>().take = false;


       other.transform.localScale = new Vector3(GameObject.Find("empty_LevelControl").GetComponent<Puzzle>().Sx, GameObject.Find("empty_LevelControl").GetComponent<Puzzle>().Sy, other.transform.localScale.z);
       other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z + 100f);

        // True when the object's center is within half a width of the screen's left edge; the
        // object then moves half its size along its own x and y.
        if (Camera.main.ViewportToWorldPoint(Vector3.zero).x + other.transform.GetComponent<Renderer>().bounds.size.x / 2f > other.transform.position.x)
        {
            other.transform.Translate((other.transform.GetComponent<Renderer>().bounds.size.x / 2f), (other.transform.GetComponent<Renderer>().bounds.size.y / 2f), 0);

        }

        Destroy(other.GetComponent<Rigidbody>());

        if (!Puzzle.madeMove)
        {

            Puzzle.madeMove = true;
        }

    }
}
