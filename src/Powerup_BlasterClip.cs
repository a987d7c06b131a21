/*
 * A blaster ammo pickup. While ammo is below the maximum, a Player entry adds 8 to the pending
 * blasterAmmoToAdd, shows a popup, plays a sound and destroys the clip. At maximum it shows a
 * refusal and stays.
 */
using UnityEngine;

public class Powerup_BlasterClip : MonoBehaviour {
	public PlayerHealthManager	playerHealth;
	public MetrocatController	thePlayer;
	public UIpopup				popup;
	int							ammoAmount = 8;


	void Start () {
		playerHealth = GameObject.Find("First Person Player").GetComponent <PlayerHealthManager>();
		thePlayer = GameObject.Find("First Person Player").GetComponent <MetrocatController>();
		popup = GameObject.Find("UI_Popup").GetComponent <UIpopup>();
	
	}

	void OnTriggerEnter(Collider other){
		// The ammo is only queued here, and PlayerHealthManager caps it later. For example, 96
		// plus 8 becomes 100, not 104.
		if(other.gameObject.tag == "Player" && playerHealth.blasterAmmo < playerHealth.blasterAmmoMaximum){
			popup.text.text = "+ Picked up a Blaster Clip";
			popup.FadeOn = false;
			popup.RestartActive = true;
			popup.RestartDone = false;
			playerHealth.blasterAmmoToAdd += ammoAmount;
			thePlayer.PickupPlayer.clip = thePlayer.blasterAmmoClip;
			thePlayer.PickupPlayer.Play();					
			Destroy(gameObject);
		}
		
		// blasterAmmo is not changed in this method, so this branch and the one above cannot both
		// match on the same entry.
		if(other.gameObject.tag == "Player" && playerHealth.blasterAmmo >= playerHealth.blasterAmmoMaximum){
			popup.text.text = "BLASTER AMMO ALREADY AT MAXIMUM";
			popup.FadeOn = false;
			popup.RestartActive = true;
			popup.RestartDone = false;
			thePlayer.PickupPlayer.clip = thePlayer.inventoryFullClip;
			thePlayer.PickupPlayer.Play();					
		}
	}
}
