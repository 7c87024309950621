using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>The asteroid builder's scenes, played through the player.</summary>
public class AsteroidTests {

	public AsteroidTests () {
		PlayerPrefs.values.Clear ();
	}

	static void Play (params string[] lines) {
		foreach (var line in lines)
			Player.Run (line);
	}

	[Fact]
	public void CreateAsteroidStoresNameSizeAndModelForDynamics () {
		Play ("load CreateAsteroid", "NameBox Ceres", "RealCometDropdown 1", "SizeSlider 2.5");
		Assert.Null (GameObject.Find ("Asteroid"));
		Assert.Equal (2.5f, GameObject.Find ("Asteroid1(Clone)").transform.localScale.x);

		Play ("click NextScene");
		Assert.Equal ("Ceres", PlayerPrefs.GetString ("AsteroidName"));
		Assert.Equal (2.5f, PlayerPrefs.GetFloat ("AsteroidSize"));
		Assert.Equal (1, PlayerPrefs.GetInt ("AsteroidModel"));
		Assert.Equal ("AsteroidDynamics", Application.loadedLevelName);
		Assert.Equal (2.5f, GameObject.Find ("Asteroid1(Clone)").transform.localScale.y);
		Assert.Equal ("Ceres", GameObject.Find ("Text_AsteroidName").GetComponent<UnityEngine.UI.Text> ().text);
	}
}
