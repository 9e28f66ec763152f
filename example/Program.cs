/**
Example
-------
Plays Unity's part for a camera with GyroRotate: each line "x y" of standard input is
the gyroscope's rotation rate for one frame, after which the camera's rotation is printed.

**/
using System;
using UnityEngine;

// The argument nogyro makes the camera run as if no gyroscope existed.
Input.gyro.present = Array.IndexOf (args, "nogyro") < 0;
var camera = new GyroRotate { onDebug = true };
camera.Awake ();
camera.Start ();
// Every frame is taken to last 0.02 seconds.
Time.deltaTime = 0.02f;
for (string line; (line = Console.ReadLine ()) != null;) {
	var rate = line.Split (' ');
	Input.gyro.rotationRate = new Vector3 (float.Parse (rate[0]), float.Parse (rate[1]), 0);
	camera.Update ();
	Console.WriteLine (camera.transform.rotation);
}
