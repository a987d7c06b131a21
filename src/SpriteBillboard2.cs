/*
 * Turns the sprite toward the camera only when the camera's x position is more than 1 unit away
 * from the sprite's. The LookAt result is then spun 180 degrees so the sprite's front faces the
 * camera.
 */
using UnityEngine;

public class SpriteBillboard2 : MonoBehaviour {
	

	void Start () {
	}
	
	void Update () {
		
		Vector3	pos			=	transform.position;

		if(pos.x < Camera.main.transform.position.x -1 || transform.position.x > Camera.main.transform.position.x +1){
			transform.LookAt(Camera.main.transform.position, Vector3.up);
			transform.Rotate(new Vector3(0,180,0));
		}
	}
}
