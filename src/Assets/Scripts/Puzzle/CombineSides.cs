/*
 * Builds one jigsaw piece's mesh from four side prefabs. It picks a flat, recessed or protruding
 * shape for each side and turns it to face top, left, bottom or right. The four parts are merged
 * into this object's MeshFilter. The UVs are then rewritten so the piece shows its own cell of a
 * texture split into a grid, and the temporary side objects are destroyed.
 */
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]
public class CombineSides : MonoBehaviour {
	/// <summary>
	/// Side prefabs by shape; each must carry a MeshFilter, since its sharedMesh is read during
	/// combining.
	/// </summary>
	public GameObject ravna;
	public GameObject udubljena;
	public GameObject ispupcena;
	public PuzzleData.Strana StrGore;
	public PuzzleData.Strana StrDole;
	public PuzzleData.Strana StrLevo;
	public PuzzleData.Strana StrDesno;
	/// <summary>
	/// Temporary side instances, used only while KreirajKomadic runs.
	/// </summary>
	GameObject gGore,gDole,gLevo,gDesno;
	// Use this for initialization
	void Start () {

	}
	/// <summary>
	/// _brojKomX and _brojKomY are the grid size in pieces and _iX and _iY this piece's cell; they
	/// only affect the UV remapping.
	/// </summary>
	public void KreirajKomadic(PuzzleData.Strana _StrGore,PuzzleData.Strana _StrDole,PuzzleData.Strana _StrLevo,PuzzleData.Strana _StrDesno,int _brojKomX,int _brojKomY,int _iX,int _iY)
	{
		StrGore = _StrGore;
		StrDole = _StrDole;
		StrLevo = _StrLevo;
		StrDesno = _StrDesno;
		MeshFilter[] meshFilters = new MeshFilter[4];
		// Each switch instantiates the prefab matching that side's shape.
		switch (StrGore)
		{
		case PuzzleData.Strana.ispupcenje:
			gGore = (GameObject)Instantiate(ispupcena);
			break;
		case PuzzleData.Strana.udubljenje:
			gGore = (GameObject)Instantiate(udubljena);
			break;
		case PuzzleData.Strana.ravno:
			gGore = (GameObject)Instantiate(ravna);
			break;
		}
		
		switch (StrDesno)
		{
		case PuzzleData.Strana.ispupcenje:
			gDesno = (GameObject)Instantiate(ispupcena);
			break;
		case PuzzleData.Strana.udubljenje:
			gDesno = (GameObject)Instantiate(udubljena);
			break;
		case PuzzleData.Strana.ravno:
			gDesno = (GameObject)Instantiate(ravna);
			break;
		}
		switch (StrDole)
		{
		case PuzzleData.Strana.ispupcenje:
			gDole = (GameObject)Instantiate(ispupcena);
			break;
		case PuzzleData.Strana.udubljenje:
			gDole = (GameObject)Instantiate(udubljena);
			break;
		case PuzzleData.Strana.ravno:
			gDole = (GameObject)Instantiate(ravna);
			break;
		}
		switch (StrLevo)
		{
		case PuzzleData.Strana.ispupcenje:
			gLevo = (GameObject)Instantiate(ispupcena);
			break;
		case PuzzleData.Strana.udubljenje:
			gLevo = (GameObject)Instantiate(udubljena);
			break;
		case PuzzleData.Strana.ravno:
			gLevo = (GameObject)Instantiate(ravna);
			break;
		}
		gGore.transform.position = new Vector3(0, 0, 0);
		gGore.transform.Rotate (new Vector3(0,0,0));
		gGore.transform.localScale = new Vector3(10, 10, 10);

		gLevo.transform.position = new Vector3(0, 0, 0);
		// Turning one prefab by 0, 90, 180 or 270 degrees about Z makes it serve as the top, left,
		// bottom or right side.
		gLevo.transform.Rotate (new Vector3(0,0,90));
		gLevo.transform.localScale = new Vector3(10, 10, 10);

		gDole.transform.position = new Vector3(0, 0, 0);
		gDole.transform.Rotate (new Vector3(0,0,180));
		gDole.transform.localScale = new Vector3(10, 10, 10);

		gDesno.transform.position = new Vector3(0, 0, 0);
		gDesno.transform.Rotate (new Vector3(0,0,270));
		gDesno.transform.localScale = new Vector3(10, 10, 10);

		meshFilters[0] = gGore.GetComponent<MeshFilter> ();
		meshFilters[1] = gLevo.GetComponent<MeshFilter> ();
		meshFilters[2] = gDole.GetComponent<MeshFilter> ();
		meshFilters[3] = gDesno.GetComponent<MeshFilter>();
		
		CombineInstance[] combine = new CombineInstance[meshFilters.Length];
		
		for (int i = 0; i<meshFilters.Length;i++)
		{
			combine[i].mesh = meshFilters[i].sharedMesh;
			// localToWorldMatrix carries each part's rotation and x10 scale into the combined
			// vertices.
			combine[i].transform = meshFilters[i].transform.localToWorldMatrix;
		}
		transform.GetComponent<MeshFilter> ().mesh = new Mesh ();
		transform.GetComponent<MeshFilter> ().mesh.CombineMeshes (combine);
		Vector3[] a1;
		Vector2[] a2;
		// Unity's vertices and uv getters return copies, so the edited array has to be assigned
		// back to the mesh afterwards.
		a1 = transform.GetComponent<MeshFilter> ().mesh.vertices;
		a2 = transform.GetComponent<MeshFilter> ().mesh.uv;
		
		float x = (float)_iX/(float)_brojKomX;
		// Example with a 4x4 grid and _iX=1, _iY=0: x=0.25 and y=-0.75, so vertex x from -10 to 10
		// maps to u 0.25 to 0.5, and vertex y maps to v 0.75 to 1.0, meaning row 0 is the
		// texture's top.
		float y = (float)(1 + _iY)/_brojKomY - 1;
		for (int i = 0; i < a1.Length; i++) {
			a2[i] = new Vector2((a1[i].x + 10)/(20 * _brojKomX) + x,
			                    (a1[i].y + 10) /(20 * _brojKomY) - y);
		}
		transform.GetComponent<MeshFilter>().mesh.uv = a2;
		// The combined mesh already holds its own geometry, so the temporary sides are no longer
		// needed.
		Destroy (gGore);
		Destroy (gDole);
		Destroy (gLevo);
		Destroy (gDesno);
		
	}
}
