/*
 * A bandage pickup. When the player enters the trigger while hurt, it sets bandagesToAdd so
 * PlayerHealthManager applies the capped 18-point heal, shows a popup, plays a sound on the
 * player's pickup AudioSource, and destroys itself. At full health it shows a refusal message and
 * stays in place.
 */
using UnityEngine;

public class Powerup_Bandages : MonoBehaviour {
	public PlayerHealthManager	playerHealth;
	public MetrocatController	thePlayer;
	public UIpopup				popup;
	public int					healAmount = 18;


	void Start () {
		playerHealth = GameObject.Find("First Person Player").GetComponent <PlayerHealthManager>();
		thePlayer = GameObject.Find("First Person Player").GetComponent <MetrocatController>();
		popup = GameObject.Find("UI_Popup").GetComponent <UIpopup>();
	
	}

	void OnTriggerEnter(Collider other){
		// If health is below full but currentHealth plus healthToAdd reaches startingHealth,
		// neither branch matches, so nothing happens on this entry.
		if(other.gameObject.tag == "Player" && playerHealth.currentHealth < playerHealth.startingHealth && playerHealth.currentHealth + playerHealth.healthToAdd < playerHealth.startingHealth){
			playerHealth.bandagesToAdd = true;
			popup.text.text = "+ Picked up Bandages";
			// These three assignments restart the popup: it fades in again and snaps back to its
			// starting height once.
			popup.FadeOn = false;
			popup.RestartActive = true;
			popup.RestartDone = false;
			// The sound plays through the player's AudioSource, so it keeps playing after this
			// object is destroyed.
			thePlayer.PickupPlayer.clip = thePlayer.bandageClip;
			thePlayer.PickupPlayer.Play();					
			Destroy(gameObject);
		}
		
		if(other.gameObject.tag == "Player" && playerHealth.currentHealth >= playerHealth.startingHealth){
			popup.text.text = "ALREADY AT FULL HEALTH";
			popup.FadeOn = false;
			popup.RestartActive = true;
			popup.RestartDone = false;
			thePlayer.PickupPlayer.clip = thePlayer.inventoryFullClip;
			thePlayer.PickupPlayer.Play();					
		}
	}
}
