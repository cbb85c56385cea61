// Plain stand-in for the Vignetting image effect: keeps its settings and draws nothing.
using UnityEngine;

public class Vignetting : MonoBehaviour
{
	public enum AberrationMode { Simple, Advanced }

	public AberrationMode mode;
	public float chromaticAberration, axialAberration, luminanceDependency;
}
