/*
 * Marks a secret area. Each instance adds itself to secretsTotal at Start. The first Player entry
 * adds to secretsFound, shows a message and plays a sound.
 */
using UnityEngine;

public class SecretArea : MonoBehaviour {
	public	PlayerHealthManager	playerHealth;
	public	MetrocatController	thePlayer;
	public	bool		thisSecretFound;
	public	UImessage	message;


	void Start () {
		playerHealth = GameObject.Find("First Person Player").GetComponent <PlayerHealthManager>();
		thePlayer = GameObject.Find("First Person Player").GetComponent <MetrocatController>();
		message = GameObject.Find("UI_Message").GetComponent <UImessage>();
		// Counting in Start makes the total equal the number of secret areas present when the
		// level begins.
		playerHealth.secretsTotal++;
	}

	void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Player" && !thisSecretFound){
			message.message.text = "A SECRET HAS BEEN FOUND";
			message.FadeOn = false;
			message.RestartActive = true;
			message.RestartDone = false;
			playerHealth.secretsFound++;
			thePlayer.PickupPlayer.clip = thePlayer.secretAreaClip;
			thePlayer.PickupPlayer.Play();
			// This flag keeps repeat visits from counting the same secret again.
			thisSecretFound = true;
		}
	}
}
