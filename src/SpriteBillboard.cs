/*
 * Copies the main camera's forward, up and right axes every frame, so the sprite faces the same
 * way the camera does and shares its tilt.
 */
using UnityEngine;

public class SpriteBillboard : MonoBehaviour {
	

	void Start () {
	}
	
	void Update () {

        transform.forward = Camera.main.transform.forward;
        transform.up = Camera.main.transform.up;
        transform.right = Camera.main.transform.right;
        
	}
}
