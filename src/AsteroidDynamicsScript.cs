/*
 * Shows the asteroid built in earlier scenes and records the speed chosen on a slider before
 * moving on to the planet choice. Start loads the prefab for the saved model number, places it at
 * the origin with the camera's rotation, and scales it by the saved size. Each frame copies the
 * slider into the public speed field and refreshes the name label from PlayerPrefs. NextScene
 * stores the slider value as "AsteroidSpeed" and loads "ChoosePlanet".
 */
using UnityEngine;
using UnityEngine.UI;

public class AsteroidDynamicsScript : MonoBehaviour {

	private GameObject mainCamera;
	private GameObject asteroidObject;
	private Vector3 asteroidObjectPosition;


	// sliders
	private Slider asteroidSpeedSlider;
	private Slider asteroidAngleSlider;
	// buttons
	private Button nextSceneButton;
	// text boxes

	private float asteroidScale;
	public float asteroidSpeed;
	private string asteroidName;
	private Text asteroidNameText;

	// Use this for initialization
	void Start () {
		mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		asteroidObject = GameObject.Find ("Asteroid");
		asteroidSpeedSlider = GameObject.Find ("SpeedSlider").GetComponent<Slider> ();
		asteroidAngleSlider = GameObject.Find ("AngleSlider").GetComponent<Slider> ();
		nextSceneButton = GameObject.Find ("NextSceneButton").GetComponent<Button> ();
		asteroidNameText = GameObject.Find ("Text_AsteroidName").GetComponent<Text> ();
		Debug.Log ("Objects / Asteroid" + PlayerPrefs.GetInt ("AsteroidModel").ToString());

		asteroidObjectPosition = new Vector3 (0, 0, 0); 
		// The resource path is built from the saved index, so a saved model 2 loads
		// "Objects/Asteroid2".
		asteroidObject = Instantiate (Resources.Load("Objects/Asteroid" + PlayerPrefs.GetInt ("AsteroidModel").ToString()), asteroidObjectPosition, mainCamera.transform.rotation) as GameObject;

		asteroidScale = PlayerPrefs.GetFloat ("AsteroidSize");
		// Uniform scale, so a saved size of 1.5 gives (1.5, 1.5, 1.5).
		asteroidObject.transform.localScale = new Vector3 (asteroidScale, asteroidScale, asteroidScale);

	}
	
	// Update is called once per frame
	void Update () {

		asteroidSpeed = asteroidSpeedSlider.value;
		asteroidNameText.text = PlayerPrefs.GetString ("AsteroidName");


	}

	public void NextScene() {
		// The slider is read again here, so the stored value is the one at click time.
		PlayerPrefs.SetFloat ("AsteroidSpeed", asteroidSpeedSlider.value);
		Application.LoadLevel ("ChoosePlanet");
	}
}
