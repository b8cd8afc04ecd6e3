using UnityEngine;

namespace PuzzleData
{
    /// <summary>
    /// Podaci o jednom komadicu puzle: redni broj, kolona i pozicije roditelja za animaciju mesanja
    /// </summary>
    public class PuzzlePieceData
    {
        public GameObject komadic;
        public int redniBroj;
        public int redX;
        public Vector3 PocetnaPozicijaRoditelja;
        public Vector3 ZadataPozicijaRoditelja;

        public PuzzlePieceData(GameObject _komadic, Vector3 _pozicija, int _redniBroj, int _x, int _y, int _razmak, float _scaleX, float _scaleY,
            Strana _gore, Strana _dole, Strana _levo, Strana _desno)
        {
            komadic = _komadic;
            redniBroj = _redniBroj;
            redX = _x;
            komadic.GetComponent<PuzzlePiece>().redniBroj = _redniBroj;
        }

        /// <summary>
        /// Trenutna pozicija roditelja komadica
        /// </summary>
        public Vector3 TrenutnaPozicijaRoditelja
        {
            get { return komadic.transform.parent.position; }
            set { komadic.transform.parent.position = value; }
        }
    }
}
