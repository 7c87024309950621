/*
 * Lets the player pick a nucleus material for the asteroid already placed in the scene and shows
 * its density label, then opens the mantle scene. Start finds the scene's "Asteroid", shows the
 * saved name and sets the label for option 0. Update applies a material and a label only when the
 * dropdown differs from the last applied index. NextScene does not store the nucleus choice in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class NucleusCreator : MonoBehaviour {

	private GameObject mainCamera;
	private GameObject asteroidObject;
	private Vector3 asteroidObjectPosition;
	private int defaultNucleusMaterial;

	// sliders
	private Slider asteroidSizeSlider;
	// input fields
	private InputField asteroidNameInput;
	// buttons
	private Button nextSceneButton;
	// dropdowns
	private Dropdown nucleusDropdown;
	// text boxes

	// other variables
	private Vector3 asteroidSize;
	private string asteroidName;
	private Text asteroidNameText;
	private Text nucleusDensityText;

	public Material[] nucleusMaterials;

	/// <summary>
	/// Indexed by the dropdown value, so the dropdown needs exactly three options, each matched by
	/// an entry in nucleusMaterials.
	/// </summary>
	string [] nucleusDensityStrings = new string[3];

	// Use this for initialization
	void Start () {
		mainCamera = GameObject.FindGameObjectWithTag ("MainCamera");
		asteroidObject = GameObject.Find ("Asteroid");
		nextSceneButton = GameObject.Find ("NextSceneButton").GetComponent<Button> ();
		nucleusDropdown = GameObject.Find ("NucleusDropdown").GetComponent<Dropdown> ();
		nucleusDensityText = GameObject.Find ("DensityValueText").GetComponent<Text> ();	

		defaultNucleusMaterial = 0;

		asteroidNameText = GameObject.Find ("AsteroidName").GetComponent<Text> ();
		asteroidName = PlayerPrefs.GetString ("AsteroidName");
		Debug.Log (asteroidName);
		asteroidNameText.text = asteroidName;

		nucleusDensityStrings [0] = "10 kg/m3";
		nucleusDensityStrings [1] = "15 kg/m3";
		nucleusDensityStrings [2] = "30 kg/m3";

		Debug.Log (nucleusDensityStrings [1]);

		nucleusDensityText.text = nucleusDensityStrings [defaultNucleusMaterial];

	}

	// Update is called once per frame
	void Update () {
		
		// For example, moving from 0 to 2 applies nucleusMaterials[2] and shows "30 kg/m3".
		// Recording 2 stops a reapply on each frame.
		if (nucleusDropdown.value != defaultNucleusMaterial) {
			asteroidObject.GetComponent<Renderer> ().material = nucleusMaterials[nucleusDropdown.value];
			defaultNucleusMaterial = nucleusDropdown.value;
			nucleusDensityText.text = nucleusDensityStrings [defaultNucleusMaterial];
		}
	}

	public void NextScene() {
		Debug.Log ("See me if you left-click, but not if you right-click.");
		// The scene loads the next step directly, without writing any PlayerPrefs key.
		Application.LoadLevel ("MantleCreator");
	}
}
