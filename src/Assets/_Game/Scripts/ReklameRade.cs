using UnityEngine;
using UnityEngine.SceneManagement;

public class ReklameRade : MonoBehaviour
{

    public bool displayWarningText = false;
    // Use this for initialization

    void Awake()
    {
    }
    void Start()
    {
        // Logs only when this is enabled in the Inspector; it defaults to false.
        if (displayWarningText)
        {
            Debug.Log("Ovo je editor");
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
