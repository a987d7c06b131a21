/*
 * Drifts a fog piece along +x and respawns it at a random spot near the player once it is 10 units
 * ahead of the player in x. This gives a rolling fog loop that follows the player around.
 */
using UnityEngine;

public class FogRolling : MonoBehaviour
{
	//tumbleweed fog effect!
	
	// Use this for initialization
	void Start ()
	{
		thePlayer = FindObjectOfType<CharacterController>();
		
		// x and z land anywhere from 5 below to 5 above the player's values, so a player x of 20
		// gives 15 to 25.
		transform.position = new Vector3 (thePlayer.transform.position.x - 5 + Random.Range (0.0f, 10.0f),
		thePlayer.transform.position.y, thePlayer.transform.position.z - 5 + Random.Range (0.0f, 10.0f));
	}
	
	// Update is called once per frame
	void Update ()
	{
	    xPos = transform.position.x;
	    
		if (xPos <= thePlayer.transform.position.x + 10)
		{
			transform.position = new Vector3 (transform.position.x + 0.08f, transform.position.y, transform.position.z);
		}
		
		// At exactly player.x + 10 both branches run, and this one runs last, so its respawn wins.
		// The respawn sets it 1 unit above the player's height, unlike Start.
		if (xPos >= thePlayer.transform.position.x + 10)
		{
				
				transform.position = new Vector3 (thePlayer.transform.position.x - 5 + Random.Range (0.0f, 10.0f),
				thePlayer.transform.position.y + 1, thePlayer.transform.position.z - 5 + Random.Range (0.0f, 10.0f));
				
		}
	}
	
	public CharacterController thePlayer;
	public float xPos;
}
