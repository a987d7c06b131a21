/*
 * Bobs the object between its start height and 0.2 units above it at 0.003 units per frame. Unlike
 * the pickup bobbing, there is no rotation and no check of the pause menu.
 */
using UnityEngine;

public class WaterSurface : MonoBehaviour {
	public float				whichDirection;
	public float				yPos;
	public float				startingPos;
	public float				targetPos;


	void Start () {
		startingPos = transform.position.y;
		targetPos = transform.position.y + 0.2f;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		yPos = transform.position.y;
		
		// Flip to upward motion only on reaching the bottom while moving down.
		if(yPos <= startingPos && whichDirection == 1){
              	whichDirection = 0;
            }
            
            // Flip to downward motion only on reaching the top while moving up. whichDirection
            // starts at 0, so the first move is upward.
            if(yPos >= targetPos && whichDirection == 0){
              	whichDirection = 1;
            }
            
            // Each direction covers 0.2 units in about 67 frames.
            if (whichDirection == 0){
              	transform.position = new Vector3 (transform.position.x, transform.position.y + 0.003f, transform.position.z);
            }
            
            if (whichDirection == 1){
              	transform.position = new Vector3 (transform.position.x, transform.position.y - 0.003f, transform.position.z);
            }
		
	}
}
