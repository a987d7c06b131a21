/*
 * A cat food pickup that works the same way as the bandages. When the player enters while hurt, it
 * sets catfoodToAdd so PlayerHealthManager adds 9 health up to startingHealth, then gives popup
 * and sound feedback and destroys itself. At full health it only reports that health is full.
 */
using UnityEngine;

public class Powerup_CatFood : MonoBehaviour {
	public PlayerHealthManager	playerHealth;
	public MetrocatController	thePlayer;
	public UIpopup				popup;
	public int					healAmount = 9;


	void Start () {
		playerHealth = GameObject.Find("First Person Player").GetComponent <PlayerHealthManager>();
		thePlayer = GameObject.Find("First Person Player").GetComponent <MetrocatController>();
		popup = GameObject.Find("UI_Popup").GetComponent <UIpopup>();
	
	}

	void OnTriggerEnter(Collider other){
		// A hurt player whose currentHealth plus healthToAdd is not below startingHealth matches
		// neither branch and gets no feedback.
		if(other.gameObject.tag == "Player" && playerHealth.currentHealth < playerHealth.startingHealth  && playerHealth.currentHealth + playerHealth.healthToAdd < playerHealth.startingHealth){
			playerHealth.catfoodToAdd = true;
			popup.text.text = "+ Picked up Cat Food";
			popup.FadeOn = false;
			popup.RestartActive = true;
			popup.RestartDone = false;
			// The clip is swapped on the player's shared pickup AudioSource before Play, so each
			// pickup type sounds different.
			thePlayer.PickupPlayer.clip = thePlayer.catfoodClip;
			thePlayer.PickupPlayer.Play();					
			// Destroy takes effect at the end of the frame, so the full-health check below still
			// runs. It cannot match, because health was below full to get here.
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
