	/*
	 * Switches the camera's Vignetting between two stored presets depending on whether the scene's
	 * LensFlare appears on screen. Start caches the Vignetting on this object and the first
	 * LensFlare found. Before each render, OnPreRender projects the flare's position and applies
	 * the "on" preset when it falls within the screen and in front of the camera, otherwise the
	 * "off" preset. isLensFlare records the last result.
	 */
	using UnityEngine;

[RequireComponent (typeof (Vignetting))]
[RequireComponent (typeof (Camera))]
public class LensFlareVignetting : MonoBehaviour
{
		public Vignetting vignetting = null;
		public LensFlare lensFlare = null;
		public bool	isLensFlare = false;

		public Vignetting.AberrationMode onMode = Vignetting.AberrationMode.Simple;
		public float onChromaticAberration = 0.2f;
		public float onAxialAberration = 0.5f;
		public float onLuminanceDependency = 0.25f;

		public Vignetting.AberrationMode offMode = Vignetting.AberrationMode.Simple;
		public float offChromaticAberration = 0.2f;
		public float offAxialAberration = 0.5f;
		public float offLuminanceDependency = 0.25f;
	
		// Use this for initialization
		void Start ()
		{
				vignetting = (Vignetting)gameObject.GetComponent (typeof(Vignetting));
				
				lensFlare = (LensFlare)FindObjectOfType (typeof(LensFlare));
		}
	
		public void OnPreRender ()
		{
				// The flare is searched for again each frame until one exists; with none, the
				// vignetting is left unchanged.
				if (lensFlare == null) {
						lensFlare = (LensFlare)FindObjectOfType (typeof(LensFlare));
						if (lensFlare == null) {
								return;
						}
				}
		
		
				Vector3 p = camera.WorldToScreenPoint (lensFlare.transform.position);
		
				// z must be positive because points behind the camera can still project inside the
				// screen rectangle; points exactly on the edges count as inside.
				if (0 <= p.x && p.x <= Screen.width &&
						0 <= p.y && p.y <= Screen.height && 0 < p.z) {
						EnableLensFlare ();
						isLensFlare = true;
				} else {
						DisableLensFlare ();
						isLensFlare = false;
				}

		}	

		public void EnableLensFlare ()
		{
		
				vignetting.mode = onMode;
		
				// Simple mode copies only chromatic aberration; a mode with no case here changes
				// only the mode itself.
				switch (onMode) { 
				case Vignetting.AberrationMode.Advanced:
			
						vignetting.chromaticAberration = onChromaticAberration;
						vignetting.axialAberration = onAxialAberration;
						vignetting.luminanceDependency = onLuminanceDependency;
						break; 
				case Vignetting.AberrationMode.Simple:
						vignetting.chromaticAberration = onChromaticAberration;
						break;
				}
		}
		
		public void DisableLensFlare ()
		{
		
				vignetting.mode = offMode;
		
				switch (offMode) { 
				case Vignetting.AberrationMode.Advanced:
			
						vignetting.chromaticAberration = offChromaticAberration;
						vignetting.axialAberration = offAxialAberration;
						vignetting.luminanceDependency = offLuminanceDependency;
						break; 
				case Vignetting.AberrationMode.Simple:
						vignetting.chromaticAberration = offChromaticAberration;
						break;
				}
		}

}
