/*
 * Shared scene-navigation handlers for buttons, keyed on values kept in PlayerPrefs. Start fills
 * the "SupernovaName" label from the saved name. NextSceneName saves the name typed in
 * NameCreator, and NextSceneSNType saves ChooseSupernova's current pick and branches to that
 * type's scene. AnimationSNType then uses the saved type to open the matching animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class GeneralUI : MonoBehaviour {

	public string nextSceneName;
	private GameObject mainCamera;
	private GameObject supernovaName;

	void Start () {
		mainCamera = GameObject.Find("Main Camera");
		supernovaName = GameObject.Find ("SupernovaName");
		supernovaName.GetComponent<Text> ().text = PlayerPrefs.GetString ("SupernovaName");
	}

	public void NextScene () {
		Application.LoadLevel (nextSceneName);
	}

	public void NextSceneName () {
		// An empty typed name falls back to a fixed default, so later scenes always have a name to
		// show.
		if (mainCamera.GetComponent<NameCreator>().supernovaName == string.Empty)
		{
			PlayerPrefs.SetString("SupernovaName", "SN1988MA");
		} else {
			PlayerPrefs.SetString ("SupernovaName", mainCamera.GetComponent<NameCreator> ().supernovaName);
		}

		Application.LoadLevel (nextSceneName);
	}

	public void NextSceneSNType () {
		// The stored type is the chosen object's name, not its label, so "CoreCollapse" is stored
		// even though "Type II" is displayed.
		PlayerPrefs.SetString ("SupernovaType", mainCamera.GetComponent<ChooseSupernova> ().chosenSupernovaType);
		// Only these three names lead to a scene. Any other type leaves the current scene open.
		if (PlayerPrefs.GetString ("SupernovaType") == "Type IA") {
			Application.LoadLevel ("TypeIA");
		} else if (PlayerPrefs.GetString ("SupernovaType") == "Type IB") {
			Application.LoadLevel ("TypeIB");
		} else if (PlayerPrefs.GetString ("SupernovaType") == "CoreCollapse") {
			Application.LoadLevel ("CoreCollapse");
		}
	}

	public void AnimationSNType () {
		// The animation opens only when a location other than "None" has been saved.
		if (PlayerPrefs.GetString ("LocationName") != "None") {
			if (PlayerPrefs.GetString ("SupernovaType") == "Type IA") {
				Application.LoadLevel ("TypeIAAnimation");
			} else if (PlayerPrefs.GetString ("SupernovaType") == "Type IB") {
				Application.LoadLevel ("TypeIBAnimation");
			} else if (PlayerPrefs.GetString ("SupernovaType") == "CoreCollapse") {
				Application.LoadLevel ("CoreCollapseAnimation");
			}
		}
	}
}
