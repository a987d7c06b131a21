/*
 * Plays a closet-opening animation and sound the first time a Player-tagged collider stays inside
 * this trigger. Each physics step it also keeps this object's sound volume in line with the
 * player's audio setting.
 */
using UnityEngine;

public class MonsterCloset : MonoBehaviour {
	public	Animator		anim;						
	public	bool			closetOpen;			
	public	AudioSource		myAudio;
	public	MetrocatController	playerAudio;


	void Start () {
		myAudio = GetComponent <AudioSource>();
		playerAudio = GameObject.Find("First Person Player").GetComponent<MetrocatController>();
	
	}
    void FixedUpdate()
    {
        myAudio.volume = playerAudio.audioVolume / 100;
    }
    
    void  OnTriggerStay ( Collider  other  ){
		if(other.gameObject.tag == "Player" && closetOpen == false){
			myAudio.Play();
			anim.Play("MonsterClosetOpen");
			// Latching closetOpen keeps the animation and sound from restarting on every later
			// stay callback.
			closetOpen = true;			
		}	
	}
}
