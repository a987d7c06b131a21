using UnityEngine;

public class HurtArea : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		playerHealth = GameObject.Find("First Person Player").GetComponent<PlayerHealthManager>();
		
		playerAudio = GameObject.Find("First Person Player").GetComponent<MetrocatController>();
		myAudio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void FixedUpdate () //fixed bug where audio volume wouldn't update until lots of fast fire
	{
		myAudio.volume = playerAudio.audioVolume / 100;
	}
	
	//more collider
	
	public void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// The timer drops 0.05 per physics step inside the trigger, so hits come 20 steps
			// apart, about 0.4 s at the default 0.02 s step.
			damageTimer -= 0.05f;
			
			// Damage is queued through healthToDraw rather than subtracted, and there are no hits
			// once health is 0. With damageTimer at 0, the first step inside hurts at once.
			if (damageTimer <= 0 && playerHealth.currentHealth > 0) //damageDT IS the firerateish here
			{
				
				playerHealth.hurtDamage = true;
				playerHealth.healthToDraw += hurtAmount;
				//DAMAGE SCREEN HERE
				playerHealth.DamageScreenFadeIn = true;
				
				myAudio.Play();
				
				damageTimer = 1.0f; //this time is where you wait before being able to get hurt again
			}
		}
	}
	
	public PlayerHealthManager playerHealth;
	public MetrocatController playerAudio;
	public AudioSource myAudio;
	public int hurtAmount = 14;
	public float damageTimer;
}
