using UnityEngine;

public class BulletController_Melee : MonoBehaviour {

	// Use this for initialization
	void Start () {
		thePlayer = GameObject.Find("First Person Player").GetComponent<MetrocatController>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// The hit stays where it was spawned, in front of the gun, for its short lifetime.
		lifeTime -= Time.deltaTime;
		
		if (lifeTime <= 0)
		{
			Destroy (gameObject);
		}
	}
	
	// The first enemy or obstacle reached takes the hit, with its own sound.
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.GetComponent<EnemyHealthManager>())
		{
			other.gameObject.GetComponent<EnemyHealthManager>().HurtEnemy(damage);
			thePlayer.AtmospherePlayer.clip = thePlayer.spideroachMeleeClip;
			thePlayer.AtmospherePlayer.Play();
			Destroy (gameObject);
		}
		
		if (other.gameObject.GetComponent<ObstacleHealthManager>())
		{
			other.gameObject.GetComponent<ObstacleHealthManager>().HurtObstacle(damage);
			thePlayer.AtmospherePlayer.clip = thePlayer.meleeHitClip;
			thePlayer.AtmospherePlayer.Play();
			Destroy (gameObject);
		}
	}
	
	public float lifeTime;
	public int damage;
	
	public MetrocatController thePlayer;
}
