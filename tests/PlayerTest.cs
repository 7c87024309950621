using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Plays scenes through the player, from empty PlayerPrefs and a still mouse.</summary>
public abstract class PlayerTest {

	protected PlayerTest () {
		PlayerPrefs.values.Clear ();
		Input.axes.Clear ();
	}

	protected static void Play (params string[] lines) {
		foreach (var line in lines)
			Player.Run (line);
	}

	protected static string TextOf (string name) {
		return GameObject.Find (name).GetComponent<Text> ().text;
	}
}
