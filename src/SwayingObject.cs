/*
 * Sways the object around Y. direction rises by 0.02 per frame, so for 50 frames it turns one way,
 * for the next 50 it turns back, and then it resets. The turn rate is amount degrees per second.
 */
using UnityEngine;

public class SwayingObject : MonoBehaviour {
	public	float		amount;
	public	float		direction;

	void Start () {
		direction = 0;
	
	}
	
	void Update () {
		direction += 0.02f;
		
		if(direction >= 2){
			direction = 0;
		}
		
		if(direction<1) {
			transform.Rotate(Vector3.up * Time.deltaTime * amount);
		}
		
		if(direction>=1 && direction<2) {
			transform.Rotate(Vector3.up * -Time.deltaTime * amount);
		}
	}
}
