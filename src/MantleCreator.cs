/*
 * Lets the player swap the asteroid model and pick a mantle material, then stores both and opens
 * the crust scene. Start instantiates the saved model, shows the saved name and fills the density
 * labels. Each frame it reloads the prefab if the model dropdown changed, reapplies the selected
 * mantle material to the object named "default", and updates the density label when the mantle
 * choice changes. NextScene saves "AsteroidModel" and "AsteroidMantle", which AsteroidSize uses to
 * rebuild the same look.
 */
using UnityEngine;
using UnityEngine.UI;

public class MantleCreator : MonoBehaviour {

	private GameObject mainCamera;
	private GameObject asteroidObject;
	private GameObject asteroidMaterialObject;
	private Vector3 asteroidObjectPosition;
	private int defaultAsteroidModel;
	private int defaultMantleMaterial;

	// sliders
	private Slider asteroidSizeSlider;
	// buttons
	private Button nextSceneButton;
	// dropdowns
	private Dropdown mantleDropdown;
	private Dropdown realCometDropdown;
	// text boxes

	// other variables
	private Vector3 asteroidSize;
	private string asteroidName;
	private Text asteroidNameText;
	private Text mantleDensityText;

	public Material[] mantleMaterial;

	/// <summary>
	/// One label per mantle option, indexed by the mantle dropdown value, so the dropdown needs
	/// exactly three options.
	/// </summary>
	private string [] mantleDensityStrings = new string[3];

	// Use this for initialization
	void Start () {
		mainCamera = GameObject.FindGameObjectWithTag ("MainCamera");
		nextSceneButton = GameObject.Find ("NextSceneButton").GetComponent<Button> ();
		mantleDropdown = GameObject.Find ("MantleDropdown").GetComponent<Dropdown> ();
		realCometDropdown = GameObject.Find ("RealCometDropdown").GetComponent<Dropdown> ();
		mantleDensityText = GameObject.Find ("DensityValueText").GetComponent<Text> ();
		Destroy (asteroidObject);

		asteroidObjectPosition = new Vector3 (0, 0, 0); 
		asteroidObject = Instantiate (Resources.Load("Objects/Asteroid" + PlayerPrefs.GetInt ("AsteroidModel").ToString()), asteroidObjectPosition, mainCamera.transform.rotation) as GameObject;
		// Starting from the saved model means no reload happens until the dropdown differs from
		// it.
		defaultAsteroidModel = PlayerPrefs.GetInt ("AsteroidModel");
		defaultMantleMaterial = 0;

		asteroidNameText = GameObject.Find ("AsteroidName").GetComponent<Text> ();
		asteroidName = PlayerPrefs.GetString ("AsteroidName");
		asteroidNameText.text = asteroidName;

		mantleDensityStrings [0] = "12 kg/m3";
		mantleDensityStrings [1] = "17 kg/m3";
		mantleDensityStrings [2] = "33 kg/m3";

		Debug.Log (mantleDensityStrings [1]);

		// Uses the mantle default 0 as the index, which shows the first mantle label at start.
		mantleDensityText.text = mantleDensityStrings [defaultMantleMaterial];
	}

	void Update () {

		// For example, choosing model 1 when 0 is shown destroys the instance and loads
		// "Objects/Asteroid1", then records 1.
		if (realCometDropdown.value != defaultAsteroidModel) {
			Destroy (asteroidObject);

			asteroidObjectPosition = new Vector3 (0, 0, 0);
			asteroidObject = Instantiate (Resources.Load("Objects/Asteroid" + realCometDropdown.value.ToString()), asteroidObjectPosition, mainCamera.transform.rotation) as GameObject;

			defaultAsteroidModel = realCometDropdown.value;
		}

		// The material is applied every frame. This also recolours a newly loaded prefab, because
		// its "default" object starts with the prefab's own material.
		asteroidMaterialObject = GameObject.Find ("default");
		asteroidMaterialObject.GetComponent<Renderer> ().material = mantleMaterial[mantleDropdown.value];

		if (mantleDropdown.value != defaultMantleMaterial) {
			asteroidMaterialObject = GameObject.Find ("default");
			asteroidMaterialObject.GetComponent<Renderer> ().material = mantleMaterial [mantleDropdown.value];

			defaultMantleMaterial = mantleDropdown.value;

			// The density label changes only on a change of choice, so option 0 keeps the label
			// that Start set.
			mantleDensityText.text = mantleDensityStrings [defaultMantleMaterial];
		}

	}

	public void NextScene() {
		Debug.Log ("See me if you left-click, but not if you right-click.");
		PlayerPrefs.SetInt ("AsteroidModel", realCometDropdown.value);
		// The mantle index is saved for AsteroidSize, which indexes its own mantleMaterial array
		// with it.
		PlayerPrefs.SetInt ("AsteroidMantle", mantleDropdown.value);
		Application.LoadLevel ("CrustCreator");
	}
}
