/*
 * Drives an enemy that chases the player while the menu is closed and the player is in range.
 * Start looks up the player and the menu by object name and counts this enemy into the player's
 * enemiesTotal. Update shows or hides the model and sets moveSpeed from the distance check, and
 * FixedUpdate then turns and pushes the Rigidbody using that speed.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		myRB = GetComponent<Rigidbody> ();
		
		myPlayer = GameObject.Find("First Person Player").transform;
		thePlayer = GameObject.Find("First Person Player").GetComponent<MetrocatController>();
		playerHealth = GameObject.Find("First Person Player").GetComponent<PlayerHealthManager>();
		menu = GameObject.Find("Canvas").GetComponent<MenuEvents>();
		
		playerHealth.enemiesTotal += 1;
	}
	
	void FixedUpdate()
	{
		if (menu.menuActive == false)
		{
			// y coords
			if (thePlayer.transform.position.y < this.myRB.transform.position.y + 15
			&& thePlayer.transform.position.y > this.myRB.transform.position.y -5) //detects above and below
					
			{
				//rotation
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (myPlayer.position - transform.position), rotationSpeed * Time.deltaTime);
				// Slerp inside FixedUpdate uses the fixed step as deltaTime, so with rotationSpeed
				// 3 and a 0.02 s step it closes 6% of the remaining angle per step. Only the yaw
				// is kept, so the enemy never pitches or rolls toward a player above or below it.
				Vector3 euler = transform.rotation.eulerAngles;
				euler = new Vector3(0, euler.y, 0);
				transform.rotation = Quaternion.Euler(euler);
				
				//movement
				myRB.velocity = transform.forward * moveSpeed;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		//calculate distance each frame	
		if (Vector3.Distance(transform.position, myPlayer.position) >= thePlayer.range)
		{
			//out of range, hide and don't move
			
			foreach(Renderer r in GetComponentsInChildren<Renderer>())
			{
      			r.enabled = false;
      			// moveSpeed is only assigned inside this loop, so an enemy with no renderers under
      			// it keeps its inspector speed whether or not it is in range.
      			moveSpeed = 0;
			}
		}
		
		if (Vector3.Distance(transform.position, myPlayer.position) < thePlayer.range) //spherical
			
		{
			//show, move
		
			foreach(Renderer r in GetComponentsInChildren<Renderer>())
			{
      			r.enabled = true;
      			moveSpeed = 5;
			}
		}
	}

	
	public float moveSpeed;
	private Rigidbody myRB;
	
	public float minDist = 3;
	public float rotationSpeed = 3;
	
	public MetrocatController thePlayer;
	public PlayerHealthManager playerHealth;
	public Transform myPlayer;
	public MenuEvents menu;
}
