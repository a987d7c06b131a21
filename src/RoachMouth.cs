/*
 * Hurts the player while they stay in this trigger. Each stay call adds 0.05 to damageTimer, and
 * when it reaches 2 it queues random damage into healthToDraw, starts the damage screen fade,
 * plays a bite sound, and resets the timer.
 */
using UnityEngine;

public class RoachMouth : MonoBehaviour {
	public	PlayerHealthManager	playerHealth;
	public	MetrocatController	playerAudio;
	public	AudioSource		myAudio;
	public	float		damageTimer;
	public	int		attackDamage = 14;


	void Start () {
		playerHealth = GameObject.Find("First Person Player").GetComponent<PlayerHealthManager>();
		playerAudio = GameObject.Find("First Person Player").GetComponent<MetrocatController>();
		myAudio = GetComponent <AudioSource>();
	}
    void FixedUpdate()
    {
        myAudio.volume = playerAudio.audioVolume / 100;
    }
    
    void OnTriggerStay(Collider other){

		if(other.gameObject.tag == "Player"){
			// The timer is not reset when the player leaves, so progress carries over to the next
			// contact.
			damageTimer += 0.05f;
		
			if(damageTimer >= 2.0f && playerHealth.currentHealth > 0){
				// The integer Random.Range excludes the upper bound, so each bite adds 2 to 13
				// points.
				playerHealth.healthToDraw += Random.Range(2, attackDamage);
				playerHealth.DamageScreenFadeIn = true;
				myAudio.Play();
				damageTimer = 0;
			}	
		}		
		
		
	}
}
