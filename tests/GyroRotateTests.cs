/**
GyroRotateTests
---------------
Drives GyroRotate as the example does, one test a job.

**/
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GyroRotateTests {
	StringWriter output = new StringWriter ();

	/// <summary>
	/// Input and Time are static in the stubs, so each test replaces the gyroscope and key list and
	/// redirects the console into its own writer, letting log lines be asserted without leaking
	/// state between tests.
	/// </summary>
	GyroRotate Camera (bool present, params string[] keys) {
		Input.gyro = new Gyroscope { present = present };
		Input.keys = keys;
		Time.deltaTime = 0.02f;
		Console.SetOut (output);
		var camera = new GyroRotate { onDebug = true };
		camera.Awake ();
		camera.Start ();
		return camera;
	}

	/// <summary>
	/// Each component is checked within a tolerance of 1e-5, since float rotations rarely match
	/// exactly.
	/// </summary>
	static void Same (Quaternion expected, Quaternion actual) {
		Assert.Equal (expected.x, actual.x, 1e-5);
		Assert.Equal (expected.y, actual.y, 1e-5);
		Assert.Equal (expected.z, actual.z, 1e-5);
		Assert.Equal (expected.w, actual.w, 1e-5);
	}

	[Fact]
	public void PitchesThenYawsWithTheGyroscope () {
		var camera = Camera (true);
		Input.gyro.rotationRate = new Vector3 (20, 30, 0);
		camera.Update ();
		// The left factor is applied last, so the expected rotation pitches -2 degrees about right
		// and then yaws -3 degrees about up.
		var turned = Quaternion.AngleAxis (-3, Vector3.up) * Quaternion.AngleAxis (-2, Vector3.right);
		Same (turned, camera.transform.rotation);
		// The test expects a rate this small to leave the rotation unchanged on the next frame.
		Input.gyro.rotationRate = new Vector3 (0.1f, -0.1f, 0);
		camera.Update ();
		Same (turned, camera.transform.rotation);
		Assert.Contains ("Gyro Enabled: True", output.ToString ());
	}

	[Fact]
	public void WithoutGyroscopeLogsErrorAndNeverTurns () {
		var camera = Camera (false);
		Input.gyro.rotationRate = new Vector3 (20, 30, 0);
		camera.Update ();
		Same (Quaternion.identity, camera.transform.rotation);
		Assert.Contains ("The device's gyroscope can't be detected", output.ToString ());
	}

	[Fact]
	public void CalibrationKeysAddUp () {
		var camera = Camera (true, "w", "s", "a");
		camera.calibrateMovementEditor ();
		// With w, s and a held together, only a -0.5 degree yaw is expected, so the test expects w
		// and s to cancel.
		Same (Quaternion.AngleAxis (-0.5f, Vector3.up), camera.transform.rotation);
	}

	[Fact]
	public void SensorsLoggedOnlyOnDebug () {
		var camera = Camera (true);
		Input.gyro.rotationRate = new Vector3 (1, 2, 3);
		camera.debug3DSensors ();
		Assert.Contains ("Gyro rotation rate (1.00, 2.00, 3.00)", output.ToString ());
		camera.onDebug = false;
		// The writer is emptied so that only the output of the second call is checked.
		output.GetStringBuilder ().Clear ();
		camera.debug3DSensors ();
		Assert.Empty (output.ToString ());
	}
}
