/*
 * Spins a pickup around Y and bobs it between its start height and 0.2 units above it, but only
 * while the menu is inactive. Both motions move a fixed amount per frame, so their speed follows
 * the frame rate.
 */
using UnityEngine;

public class Powerups : MonoBehaviour {
	public float				rollspeed;
	/// <summary>
	/// 0 means moving up and 1 means moving down. It starts at 0, so the first motion is upward.
	/// </summary>
	public float				whichDirection;
	public float				yPos;
	public float				startingPos;
	public float				targetPos;
	public MenuEvents			menu;


	void Start () {
		menu = GameObject.Find("Canvas").GetComponent<MenuEvents>();
		
		startingPos = transform.position.y;
		targetPos = transform.position.y + 0.2f;
	
	}
	
	// Update is called once per frame
	void Update () {
		if(menu.menuActive == false) {
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y + rollspeed, transform.eulerAngles.z);
			
			yPos = transform.position.y;
			
			// The direction only flips at the bounds. At 0.003 units per frame, each half of the
			// bob takes about 67 frames.
			if(yPos <= startingPos && whichDirection == 1){
              	whichDirection = 0;
            }
            
            if(yPos >= targetPos && whichDirection == 0){
              	whichDirection = 1;
            }
            
            if (whichDirection == 0){
              	transform.position = new Vector3 (transform.position.x, transform.position.y + 0.003f, transform.position.z);
            }
            
            if (whichDirection == 1){
              	transform.position = new Vector3 (transform.position.x, transform.position.y - 0.003f, transform.position.z);
            }
            
		}	
	}
}
