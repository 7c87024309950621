using System.Linq;
using UnityEngine;

/// <summary>
/// Reversing the index order flips each triangle's winding, so faces point inward, e.g. for viewing
/// from inside a sphere.
/// </summary>
public class Inverter : MonoBehaviour {

	// Use this for initialization
	void Start () {
		var meshFilter = GetComponent<MeshFilter> ();
		// Reading .mesh gives this object its own mesh instance, so the shared asset is not
		// changed.
		var mesh = meshFilter.mesh;
		mesh.triangles = mesh.triangles.Reverse().ToArray();
	}

	// Update is called once per frame
	void Update () {
		
	}
}
