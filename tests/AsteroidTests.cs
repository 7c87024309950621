/*
 * Plays the asteroid builder's scenes in turn: each test seeds PlayerPrefs, loads a scene, sets
 * its widgets and then clicks NextScene. Each test checks the spawned "AsteroidN(Clone)" models,
 * the values stored in PlayerPrefs and the level that was loaded. Material names follow Inspect's
 * "field index" pattern.
 */
using UnityEngine;
using Xunit;

/// <summary>The asteroid builder's scenes, played through the player.</summary>
public class AsteroidTests : PlayerTest {

	static string MaterialOf (string name) {
		return GameObject.Find (name).GetComponent<Renderer> ().material.name;
	}

	[Fact]
	public void CreateAsteroidStoresNameSizeAndModelForDynamics () {
		PlayerPrefs.SetInt ("AsteroidModel", 2);
		Play ("load CreateAsteroid");
		// The stored model 2 is not spawned at load. Picking option 1 below is what brings up
		// Asteroid1.
		Assert.Null (GameObject.Find ("Asteroid2(Clone)"));
		Play ("NameBox Ceres", "RealCometDropdown 1", "SizeSlider 2.5");
		// The scene's own Asteroid object is gone once a model is spawned.
		Assert.Null (GameObject.Find ("Asteroid"));
		Assert.Equal (2.5f, GameObject.Find ("Asteroid1(Clone)").transform.localScale.x);

		Play ("click NextScene");
		Assert.Equal ("Ceres", PlayerPrefs.GetString ("AsteroidName"));
		Assert.Equal (2.5f, PlayerPrefs.GetFloat ("AsteroidSize"));
		Assert.Equal (1, PlayerPrefs.GetInt ("AsteroidModel"));
		Assert.Equal ("AsteroidDynamics", Application.loadedLevelName);
		// The size carries into AsteroidDynamics through PlayerPrefs and is applied to all axes: x
		// here, y after loading.
		Assert.Equal (2.5f, GameObject.Find ("Asteroid1(Clone)").transform.localScale.y);
		Assert.Equal ("Ceres", TextOf ("Text_AsteroidName"));
	}

	[Fact]
	public void NucleusCreatorColoursTheAsteroidAndShowsItsDensity () {
		PlayerPrefs.SetString ("AsteroidName", "Vesta");
		Play ("load NucleusCreator");
		// Density text before any pick is 10; option 2 makes it 30.
		Assert.Equal ("10 kg/m3", TextOf ("DensityValueText"));
		Assert.Equal ("Vesta", TextOf ("AsteroidName"));

		Play ("NucleusDropdown 2");
		Assert.Equal ("nucleusMaterials 2", MaterialOf ("Asteroid"));
		Assert.Equal ("30 kg/m3", TextOf ("DensityValueText"));

		Play ("click NextScene");
		Assert.Equal ("MantleCreator", Application.loadedLevelName);
	}

	[Fact]
	public void MantleCreatorRebuildsTheModelAndStoresModelAndMantle () {
		PlayerPrefs.SetInt ("AsteroidModel", 2);
		Play ("load MantleCreator");
		// As in CreateAsteroid, the stored model is not spawned at load.
		Assert.Null (GameObject.Find ("Asteroid2(Clone)"));
		Assert.Equal ("12 kg/m3", TextOf ("DensityValueText"));

		Play ("RealCometDropdown 1", "MantleDropdown 2");
		// Changing the comet option replaces the model rather than adding a second one.
		Assert.Null (GameObject.Find ("Asteroid0(Clone)"));
		Assert.NotNull (GameObject.Find ("Asteroid1(Clone)"));
		Assert.Equal ("mantleMaterial 2", MaterialOf ("default"));
		Assert.Equal ("33 kg/m3", TextOf ("DensityValueText"));

		Play ("click NextScene");
		Assert.Equal (1, PlayerPrefs.GetInt ("AsteroidModel"));
		Assert.Equal (2, PlayerPrefs.GetInt ("AsteroidMantle"));
		Assert.Equal ("CrustCreator", Application.loadedLevelName);
	}

	[Fact]
	public void CrustCreatorColoursTheOneStoredModel () {
		PlayerPrefs.SetInt ("AsteroidModel", 2);
		Play ("load CrustCreator", "CrustDropdown 1");
		// Only the stored model 2 is present, and only once.
		Assert.Single (GameObject.scene, g => g.name == "Asteroid2(Clone)");
		Assert.Equal ("crustMaterial 1", MaterialOf ("default"));

		Play ("click NextScene");
		Assert.Equal (1, PlayerPrefs.GetInt ("AsteroidCrust"));
		Assert.Equal ("AsteroidSize", Application.loadedLevelName);
	}

	[Fact]
	public void AsteroidSizeScalesTheModelAndDynamicsShowsThatSize () {
		PlayerPrefs.SetInt ("AsteroidModel", 1);
		PlayerPrefs.SetInt ("AsteroidMantle", 2);
		PlayerPrefs.SetFloat ("AsteroidSize", 1);
		Play ("load AsteroidSize", "SizeSlider 4");
		Assert.Null (GameObject.Find ("Asteroid"));
		// The stored mantle 2 is applied to the spawned model.
		Assert.Equal ("mantleMaterial 2", MaterialOf ("Asteroid1(Clone)"));
		Assert.Equal (4f, GameObject.Find ("Asteroid1(Clone)").transform.localScale.z);

		Play ("click NextScene");
		Assert.Equal ("AsteroidDynamics", Application.loadedLevelName);
		Assert.Equal (4f, GameObject.Find ("Asteroid1(Clone)").transform.localScale.x);
	}

	[Fact]
	public void AsteroidDynamicsStoresTheSpeedAndAsksForChoosePlanet () {
		Play ("load AsteroidDynamics", "SpeedSlider 7", "click NextScene");
		Assert.Equal (7f, PlayerPrefs.GetFloat ("AsteroidSpeed"));
		// ChoosePlanet is not in the player's scenes table, so the request is recorded but the
		// scene stays.
		Assert.Equal ("ChoosePlanet", Application.requestedLevel);
		Assert.Equal ("AsteroidDynamics", Application.loadedLevelName);
	}
}
