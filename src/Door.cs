/*
 * Opens and closes a door while the player stands in its trigger, playing an open sound once per
 * entry and a closing sound on exit. The trigger callbacks only set isOpen and openPlayed.
 * FixedUpdate turns isOpen into an animation state each physics step and keeps the door's volume
 * matched to the player's setting.
 */
using UnityEngine;

public class Door : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		anim = GetComponent<Animator>();
		playerAudio = GameObject.Find("First Person Player").GetComponent<MetrocatController>();
		myAudio = GetComponent<AudioSource>();
	}
	
	public void OnTriggerStay (Collider other) 
	{
		if (other.gameObject.tag == "Player")
		{
			isOpen = true;
		}
		
		// OnTriggerStay fires every physics step while the player is inside, and openPlayed stops
		// it from restarting the open clip each time. OnTriggerExit clears the flag for the next
		// entry.
		if (other.gameObject.tag == "Player" && openPlayed == false)
		{
			myAudio.clip = openClip;
			myAudio.Play();
			openPlayed = true;
		}
	}
	
	public void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			myAudio.clip = closedClip;
			myAudio.Play();
			isOpen = false;
			openPlayed = false;
		}
	}
	
	// Update is called once per frame
	void FixedUpdate ()
	{
		if (isOpen == true)
		{
			anim.Play("DoorOpen");
		}
		
		if (isOpen == false)
		{
			anim.Play("DoorClose");
		}
		
		// audioVolume is on a 0–100 scale, and dividing by 100 maps it to the AudioSource's 0–1
		// range, so a setting of 100 gives full volume.
		myAudio.volume = playerAudio.audioVolume / 100; //moved back into FixedUpdate because effectiveness can change during gameplay!
	}
	
	public Animator anim;
	public bool isOpen;
	public AudioSource myAudio;
	public MetrocatController playerAudio;
	public bool openPlayed;
	
	public AudioClip openClip;
	public AudioClip closedClip;
}
