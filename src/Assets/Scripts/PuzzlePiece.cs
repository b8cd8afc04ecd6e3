using UnityEngine;

/// <summary>
/// Komadic puzle, nosi svoj redni broj; zvuk spajanja je u AudioSource na istom objektu
/// </summary>
public class PuzzlePiece : MonoBehaviour
{
    public int redniBroj;
}
