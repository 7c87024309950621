/*
 * Lets the player pick a crust material from a dropdown for the saved asteroid model, then stores
 * the choice and opens the size scene. Start shows the saved name and instantiates the saved model
 * at the origin. Update applies a material only when the dropdown differs from the last one
 * applied. NextScene writes "AsteroidCrust" and loads "AsteroidSize".
 */
using UnityEngine;
using UnityEngine.UI;

public class CrustCreator : MonoBehaviour {

	private GameObject mainCamera;
	private GameObject asteroidObject;
	private GameObject asteroidMaterialObject;
	private Vector3 asteroidObjectPosition;
	private int defaultAsteroidModel;
	private int defaultCrustMaterial;

	// sliders
	private Slider asteroidSizeSlider;
	// buttons
	private Button nextSceneButton;
	// dropdowns
	private Dropdown crustDropdown;
	private Dropdown realCometDropdown;
	// text boxes

	// other variables
	private Vector3 asteroidSize;
	private string asteroidName;
	private Text asteroidNameText;

	public Material[] crustMaterial;

	// Use this for initialization
	void Start () {
		mainCamera = GameObject.FindGameObjectWithTag ("MainCamera");
		nextSceneButton = GameObject.Find ("NextSceneButton").GetComponent<Button> ();
		crustDropdown = GameObject.Find ("CrustDropdown").GetComponent<Dropdown> ();
		Destroy (asteroidObject);

		asteroidObjectPosition = new Vector3 (0, 0, 0); 
		defaultAsteroidModel = 0;
		// Tracks the last crust index applied. Because it starts at 0, option 0 applies no
		// material until a different option has been chosen first.
		defaultCrustMaterial = 0;

		asteroidNameText = GameObject.Find ("AsteroidName").GetComponent<Text> ();
		asteroidName = PlayerPrefs.GetString ("AsteroidName");
		asteroidNameText.text = asteroidName;

		asteroidObjectPosition = new Vector3 (0, 0, 0);
		Debug.Log (PlayerPrefs.GetInt ("AsteroidModel").ToString());
		asteroidObject = Instantiate (Resources.Load("Objects/Asteroid" + PlayerPrefs.GetInt ("AsteroidModel").ToString()), asteroidObjectPosition, mainCamera.transform.rotation) as GameObject;
		
	}

	void Update () {

		if (crustDropdown.value != defaultCrustMaterial) {
			// The active object named "default" is looked up at each change rather than cached.
			// The dropdown index selects from crustMaterial, so every option needs a matching
			// material.
			asteroidMaterialObject = GameObject.Find ("default");
			asteroidMaterialObject.GetComponent<Renderer> ().material = crustMaterial [crustDropdown.value];

			// Recording the applied index keeps the material from being reassigned every frame.
			defaultCrustMaterial = crustDropdown.value;

		}

	}

	public void NextScene() {
		PlayerPrefs.SetInt ("AsteroidCrust", crustDropdown.value);
		Application.LoadLevel ("AsteroidSize");
	}
}
