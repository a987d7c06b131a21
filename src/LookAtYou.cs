using UnityEngine;

public class LookAtYou : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//look at me all the time
		//just force them all to look at me
		
		transform.forward = -Camera.main.transform.forward;
		
		// Forward and right are negated and up is kept, so the object faces back toward the
		// camera.
		transform.up = Camera.main.transform.up;
		transform.right = -Camera.main.transform.right;
	}
}
