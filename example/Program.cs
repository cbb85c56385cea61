// Does the engine's part for one frame: builds the scene from the arguments, prints the result.
using System;
using UnityEngine;

class Program
{
	static void Main (string[] args)
	{
		// Arguments are camera x y z, then optionally flare x y z. Fewer than three values fail on
		// the next line.
		float[] a = Array.ConvertAll (args, float.Parse);
		GameObject cameraObject = new GameObject ();
		cameraObject.transform.position = new Vector3 (a[0], a[1], a[2]);
		Camera camera = cameraObject.AddComponent<Camera> ();
		Vignetting vignetting = cameraObject.AddComponent<Vignetting> ();
		cameraObject.AddComponent<LensFlareVignetting> ().onMode = Vignetting.AberrationMode.Advanced;
		GameObject billboard = new GameObject ();
		billboard.AddComponent<Billboard> ().cameraToLookAt = camera;
		if (a.Length > 3) {
			GameObject flare = new GameObject ();
			flare.transform.position = new Vector3 (a[3], a[4], a[5]);
			flare.AddComponent<LensFlare> ();
		}
		// Each message reaches the camera object's components and then the billboard's before the
		// next message is sent, so every Start runs before any Update.
		foreach (string message in new string[] { "Start", "Update", "OnPreRender" }) {
			cameraObject.SendMessage (message);
			billboard.SendMessage (message);
		}
		// The billboard stays at the origin. For camera 3 5 4, the tests expect 0.6 0 0.8, which
		// is (3, 0, 4) divided by its length 5, with the height dropped.
		Vector3 f = billboard.transform.forward;
		Console.WriteLine ("billboard faces {0} {1} {2}", f.x, f.y, f.z);
		Console.WriteLine ("vignetting {0} {1} {2} {3}", vignetting.mode, vignetting.chromaticAberration, vignetting.axialAberration, vignetting.luminanceDependency);
	}
}
