/*
 * Lets the player size the asteroid with a slider, then stores the size and opens the dynamics
 * scene. Start swaps the scene's placeholder asteroid for the prefab of the saved model, shows the
 * saved name, and applies the saved mantle material. Each frame rescales the instance from the
 * slider. NextScene writes "AsteroidSize", which AsteroidDynamicsScript reads back.
 */
using UnityEngine;
using UnityEngine.UI;

public class AsteroidSize : MonoBehaviour {

	private GameObject mainCamera;
	private GameObject asteroidObject;
	private Vector3 asteroidObjectPosition;
	private int defaultAsteroidModel;

	// sliders
	private Slider asteroidSizeSlider;
	// buttons
	private Button nextSceneButton;
	// dropdowns
	private Dropdown realCometDropdown;
	// text boxes

	// other variables
	private Vector3 asteroidSize;
	private string asteroidName;
	private Text asteroidNameText;

	public Material[] mantleMaterial;

	// Use this for initialization
	void Start () {
		mainCamera = GameObject.FindGameObjectWithTag ("MainCamera");
		asteroidObject = GameObject.Find ("Asteroid");
		asteroidSizeSlider = GameObject.Find ("SizeSlider").GetComponent<Slider> ();
		nextSceneButton = GameObject.Find ("NextSceneButton").GetComponent<Button> ();
		// The placeholder found by name is removed so that only the freshly loaded model is shown.
		Destroy (asteroidObject);

		asteroidObjectPosition = new Vector3 (0, 0, 0); 
		asteroidObject = Instantiate (Resources.Load("Objects/Asteroid" + PlayerPrefs.GetInt ("AsteroidModel").ToString()), asteroidObjectPosition, mainCamera.transform.rotation) as GameObject;
		defaultAsteroidModel = 0;

		asteroidNameText = GameObject.Find ("AsteroidName").GetComponent<Text> ();
		asteroidName = PlayerPrefs.GetString ("AsteroidName");
		Debug.Log (asteroidName);
		asteroidNameText.text = asteroidName;

		// The saved "AsteroidMantle" index selects the material, so it must lie within
		// mantleMaterial. PlayerPrefs.GetInt returns 0 for a missing key, which picks the first
		// material.
		asteroidObject.GetComponent<Renderer>().material = mantleMaterial[PlayerPrefs.GetInt("AsteroidMantle")];
		
	}

	void Update () {
		// The same slider value is used on all three axes. A value of 2 doubles the prefab's size
		// compared with scale 1.
		asteroidSize = new Vector3 (asteroidSizeSlider.value, asteroidSizeSlider.value, asteroidSizeSlider.value);
		asteroidObject.transform.localScale = asteroidSize;
	}

	public void NextScene() {
		Debug.Log ("See me if you left-click, but not if you right-click.");
		PlayerPrefs.SetFloat ("AsteroidSize", asteroidSizeSlider.value);
		Application.LoadLevel ("AsteroidDynamics");
	}
}
