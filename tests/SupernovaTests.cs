/*
 * Plays the supernova tour: naming, turning the carousel, choosing a type and asking for its
 * animation. The outcome is read from PlayerPrefs, from the loaded level and from the level
 * requested.
 */
using UnityEngine;
using Xunit;

/// <summary>The supernova tour's scenes, played through the player.</summary>
public class SupernovaTests : PlayerTest {

	[Fact]
	public void NamingStoresTheTypedNameOrTheDefault () {
		Play ("load NameSupernova", "NameBox Nova", "click NextSceneName");
		Assert.Equal ("ChooseSupernova", Application.loadedLevelName);
		Assert.Equal ("Nova", TextOf ("SupernovaName"));

		// Clicking with nothing typed stores the default name.
		Play ("load NameSupernova", "click NextSceneName");
		Assert.Equal ("SN1988MA", PlayerPrefs.GetString ("SupernovaName"));
	}

	[Fact]
	public void CarouselTurnsBothWays () {
		// Turning back from the first type wraps to CoreCollapse, shown as "Type II". Its model
		// moves to x 0 and Type IA moves to x 4.
		Play ("load ChooseSupernova", "click planetIndexDecrease");
		Assert.Equal ("Type II", TextOf ("PlanetName"));
		Assert.Equal (0f, GameObject.Find ("CoreCollapse").transform.position.x);
		Assert.Equal (4f, GameObject.Find ("Type IA").transform.position.x);

		// Two turns forward from CoreCollapse reach Type IB, and a third wraps back to
		// CoreCollapse.
		Play ("click planetIndexIncrease", "click planetIndexIncrease");
		Assert.Equal ("Type IB", TextOf ("PlanetName"));
		Play ("click planetIndexIncrease");
		Assert.Equal ("Type II", TextOf ("PlanetName"));
	}

	[Theory]
	[InlineData (0, "Type IA", "TypeIA")]
	[InlineData (1, "Type IB", "TypeIB")]
	[InlineData (2, "CoreCollapse", "CoreCollapse")]
	public void EachTypeLeadsToItsSceneAndAnimation (int turns, string type, string scene) {
		PlayerPrefs.SetString ("SupernovaName", "Nova");
		Play ("load ChooseSupernova");
		for (int i = 0; i < turns; i++)
			Play ("click planetIndexIncrease");
		Play ("click NextSceneSNType");
		Assert.Equal (type, PlayerPrefs.GetString ("SupernovaType"));
		Assert.Equal (scene, Application.loadedLevelName);
		Assert.Equal ("Nova", TextOf ("SupernovaName"));

		Play ("click AnimationSNType");
		// The animation scenes are not in the table, so only the request is checked.
		Assert.Equal (scene + "Animation", Application.requestedLevel);
	}

	[Fact]
	public void NoAnimationWhileTheLocationIsNone () {
		PlayerPrefs.SetString ("SupernovaType", "Type IA");
		PlayerPrefs.SetString ("LocationName", "None");
		Play ("load TypeIA", "click AnimationSNType");
		// With the location stored as "None", the click asks for no level.
		Assert.Null (Application.requestedLevel);
	}

	[Fact]
	public void NextSceneLoadsTheNextSceneName () {
		Play ("load NameSupernova", "click NextScene");
		Assert.Equal ("ChooseSupernova", Application.loadedLevelName);
	}
}
