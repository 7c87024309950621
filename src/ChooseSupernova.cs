/*
 * Runs a three-slot carousel of supernova objects. Each slot has a fixed position, and slot 0
 * holds the current choice. The increase and decrease methods rotate the array, and Update pins
 * each object to its slot's position every frame, which is what moves them on screen.
 * chosenSupernovaType always follows slot 0's object name, and GeneralUI reads it from the camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChooseSupernova : MonoBehaviour {

	private GameObject mainCamera;
	private Text supernovaNameText;

	public GameObject [] supernova;
	/// <summary>
	/// Used as a snapshot of the three current entries so that the rotation reads the old order
	/// while writing the new one. It needs at least three slots.
	/// </summary>
	public GameObject [] tempSupernova;
	public Vector3 [] supernovaPositions;

	public int[] supernovaIndex;

	public string chosenSupernovaType;

	// Use this for initialization
	void Start () {

		mainCamera = GameObject.FindGameObjectWithTag ("MainCamera");
		supernovaNameText = GameObject.Find ("PlanetName").GetComponent<Text> ();
		// An object named "CoreCollapse" is labelled "Type II"; any other object shows its own
		// name.
		if (supernova[0].name == "CoreCollapse") {
			supernovaNameText.text = "Type II";
		} else {
			supernovaNameText.text = supernova [0].name;
		}
		chosenSupernovaType = supernova [0].name;
		supernovaIndex = new int[3] {0, 1, 2};
		
		for (int i = 0; i < 3; i++) {
			supernova [i].transform.position = supernovaPositions [i];
		}
	}

	void Update () {

		for (int i = 0; i < 3; i++) {
			// Positions are reapplied each frame, so after a rotation each object jumps to its new
			// slot.
			supernova [i].transform.position = supernovaPositions [i];
		} 
		chosenSupernovaType = supernova [0].name;

	}

	public void planetIndexIncrease() {

		for (int i = 0; i < 3; i++) {
			tempSupernova [i] = supernova [i];
		}

		// Shifts left, for example [A, B, C] becomes [B, C, A], which puts B in the chosen slot.
		supernova [0] = tempSupernova [1];
		supernova [1] = tempSupernova [2];
		supernova [2] = tempSupernova [0];

		if (supernova[0].name == "CoreCollapse") {
			supernovaNameText.text = "Type II";
		} else {
			supernovaNameText.text = supernova [0].name;
		}
		


	}

	public void planetIndexDecrease () {

		for (int i = 0; i < 3; i++) {
			tempSupernova [i] = supernova [i];
		}

		// Shifts right, for example [A, B, C] becomes [C, A, B], which undoes an increase.
		supernova [0] = tempSupernova [2];
		supernova [1] = tempSupernova [0];
		supernova [2] = tempSupernova [1];

		if (supernova[0].name == "CoreCollapse") {
			supernovaNameText.text = "Type II";
		} else {
			supernovaNameText.text = supernova [0].name;
		}

	}
}
