/*
 * Loads each behaviour's scene and drives it with mouse or wait commands, then checks the
 * transform or mesh it changed.
 */
using UnityEngine;
using Xunit;

/// <summary>The camera and object behaviours, each in its own scene through the player.</summary>
public class BehaviourTests : PlayerTest {

	[Fact]
	public void MouseLookTurnsTheCameraWithinThePitchBound () {
		Play ("load MouseLook", "mouse 1 0.5");
		var camera = GameObject.Find ("Main Camera");
		Assert.True (camera.GetComponent<Rigidbody> ().freezeRotation);
		// A Y movement of 0.5 gives -7.5 and an X movement of 1 gives 15, so each axis moves 15
		// degrees per unit.
		Assert.Equal ("(-7.5, 15, 0)", camera.transform.localEulerAngles.ToString ());

		Play ("mouse 0 10");
		// A Y movement of 10 would add -150, but the pitch stops at -60.
		Assert.Equal ("(-60, 15, 0)", camera.transform.localEulerAngles.ToString ());

		camera.GetComponent<MouseLook> ().axes = MouseLook.RotationAxes.MouseX;
		Play ("mouse 1 -10");
		Assert.Equal ("(-60, 30, 0)", camera.transform.localEulerAngles.ToString ());

		camera.GetComponent<MouseLook> ().axes = MouseLook.RotationAxes.MouseY;
		Play ("mouse 1 -2");
		Assert.Equal ("(-30, 30, 0)", camera.transform.localEulerAngles.ToString ());
	}

	[Fact]
	public void RotateAsteroidTurnsTwelveDegreesASecond () {
		Play ("load RotateAsteroid", "wait 2.5");
		// 2.5 seconds at 12 degrees a second gives 30.
		Assert.Equal (30f, GameObject.Find ("Asteroid").transform.localEulerAngles.y);
	}

	[Fact]
	public void InverterReversesTheTriangles () {
		Play ("load Inverter");
		Assert.Equal (new[] { 3, 2, 0, 2, 1, 0 }, GameObject.Find ("Sky").GetComponent<MeshFilter> ().mesh.triangles);
	}

	[Fact]
	public void FTLinkAsksForTheOutreachSite () {
		Play ("load FTLink", "click OpenFTSite");
		Assert.Equal ("http://www.skyschool-observatory.example/", Application.openedURL);
	}
}
