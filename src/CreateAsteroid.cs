/*
 * Lets the player name the asteroid, pick a model from a dropdown and set its size with a slider,
 * then stores these choices and opens the dynamics scene. Start replaces the scene's placeholder
 * asteroid with the prefab for the saved model. Every frame it scales the current instance from
 * the slider, copies the name field, and reloads the prefab when the dropdown differs from the
 * model last shown. NextScene writes size, name and model to PlayerPrefs for later scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateAsteroid : MonoBehaviour {

	private GameObject mainCamera;
	private GameObject asteroidObject;
	private Vector3 asteroidObjectPosition;
	private int defaultAsteroidModel;

	// sliders
	private Slider asteroidSizeSlider;
	// input fields
	private InputField asteroidNameInput;
	// buttons
	private Button nextSceneButton;
	// dropdowns
	private Dropdown realCometDropdown;
	// text boxes

	// other variables
	private Vector3 asteroidSize;
	private string asteroidName;

	// Use this for initialization
	void Start () {
		mainCamera = GameObject.FindGameObjectWithTag ("MainCamera");
		asteroidObject = GameObject.Find ("Asteroid");
		asteroidSizeSlider = GameObject.Find ("SizeSlider").GetComponent<Slider> ();
		asteroidNameInput = GameObject.Find ("NameBox").GetComponent<InputField> ();
		nextSceneButton = GameObject.Find ("NextSceneButton").GetComponent<Button> ();
		realCometDropdown = GameObject.Find ("RealCometDropdown").GetComponent<Dropdown> ();
		// Removes the placeholder, so that the loaded prefab is the only asteroid on screen.
		Destroy (asteroidObject);

		asteroidObjectPosition = new Vector3 (0, 0, 0); 
		asteroidObject = Instantiate (Resources.Load("Objects/Asteroid" + PlayerPrefs.GetInt ("AsteroidModel").ToString()), asteroidObjectPosition, mainCamera.transform.rotation) as GameObject;
		// Starts at the saved model, so a saved model other than the dropdown's is swapped for the
		// dropdown's model on the first Update.
		defaultAsteroidModel = PlayerPrefs.GetInt ("AsteroidModel");


	}
	
	// Update is called once per frame
	void Update () {
		asteroidSize = new Vector3 (asteroidSizeSlider.value, asteroidSizeSlider.value, asteroidSizeSlider.value);
		asteroidObject.transform.localScale = asteroidSize;

		// Copied every frame, so NextScene stores whatever the field held on the last frame.
		asteroidName = asteroidNameInput.text;

		// For example, if the dropdown moves from 0 to 2, the instance is destroyed and
		// "Objects/Asteroid2" is loaded. Storing 2 afterwards stops a reload on the next frame.
		if (realCometDropdown.value != defaultAsteroidModel) {
			Destroy (asteroidObject);

			asteroidObjectPosition = new Vector3 (0, 0, 0);
			asteroidObject = Instantiate (Resources.Load("Objects/Asteroid" + realCometDropdown.value.ToString()), asteroidObjectPosition, mainCamera.transform.rotation) as GameObject;

			defaultAsteroidModel = realCometDropdown.value;
		}
	}

	public void NextScene() {
		Debug.Log ("See me if you left-click, but not if you right-click.");
		PlayerPrefs.SetFloat ("AsteroidSize", asteroidSizeSlider.value);
		PlayerPrefs.SetString ("AsteroidName", asteroidName);
		// The dropdown index is stored as the model number, so later scenes load the same
		// "Objects/Asteroid" + index prefab.
		PlayerPrefs.SetInt ("AsteroidModel", realCometDropdown.value);
		Application.LoadLevel ("AsteroidDynamics");
	}
}
