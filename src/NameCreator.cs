/*
 * Copies the text typed into the scene's "NameBox" field into the public supernovaName every
 * frame. GeneralUI.NextSceneName reads it from the camera object when the button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class NameCreator : MonoBehaviour {

	private GameObject mainCamera;
	private InputField supernovaNameInput;
	private Button nextSceneButton;

	public string supernovaName;

	// Use this for initialization
	void Start () {
		
		mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		supernovaNameInput = GameObject.Find ("NameBox").GetComponent<InputField> ();
		nextSceneButton = GameObject.Find ("NextSceneButton").GetComponent<Button> ();
	}

	void Update () {
		supernovaName = supernovaNameInput.text;
	}

}
