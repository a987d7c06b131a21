using UnityEngine;

public class EffectHide : MonoBehaviour
{
	//when player walks towards fx within range, enable. otherwise, disable.
	
	// Use this for initialization
	void Start ()
	{
		//assign character name to player object (have to do this for every scene, dynamic loading!
		thePlayer = GameObject.Find("First Person Player").GetComponent<MetrocatController>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// This is a square test on x and z only, and height is ignored. Example: with range 20 and
		// the effect at x=0, the player's x must be strictly between -20 and 20.
		if (thePlayer.transform.position.x > transform.position.x - thePlayer.range &&
		    thePlayer.transform.position.x < transform.position.x + thePlayer.range &&
		    thePlayer.transform.position.z > transform.position.z - thePlayer.range &&
		    thePlayer.transform.position.z < transform.position.z + thePlayer.range)
		{
			// GetComponentsInChildren also returns this object's own Renderer.
			foreach(Renderer r in GetComponentsInChildren<Renderer>())
	      	r.enabled = true;
		}
		
		// When the player is exactly on an edge, neither branch runs and the renderers keep their
		// last state.
		if (thePlayer.transform.position.x < transform.position.x - thePlayer.range ||
		    thePlayer.transform.position.x > transform.position.x + thePlayer.range ||
		    thePlayer.transform.position.z < transform.position.z - thePlayer.range ||
		    thePlayer.transform.position.z > transform.position.z + thePlayer.range)
		{
			//obj out of range
		
			foreach(Renderer r in GetComponentsInChildren<Renderer>())
	      	r.enabled = false;
		}
	}
	
	public MetrocatController thePlayer;
}
