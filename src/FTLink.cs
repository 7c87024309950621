using UnityEngine;

public class FTLink : MonoBehaviour {

	/// <summary>
	/// Opens the external site in the system browser when triggered by a UI event.
	/// </summary>
	public void OpenFTSite() {
		Application.OpenURL ("http://www.skyschool-observatory.example/");
	}
}
