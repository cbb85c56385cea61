	using UnityEngine;

public class Billboard : MonoBehaviour {

	public Camera cameraToLookAt;

	public Vector3 v;

	// Update is called once per frame
	void Update () {

			// Zeroing x and z keeps only the height difference, so the look target sits level with
			// this object and it turns about Y without tilting.
			v = cameraToLookAt.transform.position - transform.position;
			v.x = v.z = 0.0f;
			transform.LookAt( cameraToLookAt.transform.position - v );

	}
}
