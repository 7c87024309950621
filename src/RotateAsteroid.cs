using UnityEngine;

public class RotateAsteroid : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 12 degrees per second about the vertical axis, independent of frame rate.
		transform.Rotate (Vector3.up * 12 * Time.deltaTime);
	}
}
