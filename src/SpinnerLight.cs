/*
 * Pulses the light's intensity as a cosine with a period of duration seconds. The value swings
 * between -0.5 and 1.5.
 */
using UnityEngine;

public class SpinnerLight : MonoBehaviour {
	public	Light		lt;
	public	float		duration = 1.0F;

	void Start () {
		lt = GetComponent <Light>();
	}
	
	// Update is called once per frame
	void Update () {
		 var phi = Time.time / duration * 2 * Mathf.PI;
        var amplitude = Mathf.Cos(phi) * 1.0f + 0.5f;
        lt.intensity = amplitude;
	}
}
