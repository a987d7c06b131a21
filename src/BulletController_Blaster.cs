using UnityEngine;

public class BulletController_Blaster : MonoBehaviour {

	// Use this for initialization
	void Start () {
		thePlayer = GameObject.Find("First Person Player").GetComponent<MetrocatController>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Flies along its own forward axis at speed units per second; GunController_Blaster sets
		// speed when it fires.
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
		
		//destroy on lifetime over
		lifeTime -= Time.deltaTime;
		
		if (lifeTime <= 0)
		{
			Destroy (gameObject);
		}
	}
	
	// The first enemy or obstacle reached takes the damage and ends the bullet.
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.GetComponent<EnemyHealthManager>())
		{
			other.gameObject.GetComponent<EnemyHealthManager>().HurtEnemy(damage);
			thePlayer.AtmospherePlayer.clip = thePlayer.spideroachFleshClip;
			thePlayer.AtmospherePlayer.Play();
			Destroy (gameObject);
		}
		
		if (other.gameObject.GetComponent<ObstacleHealthManager>())
		{
			other.gameObject.GetComponent<ObstacleHealthManager>().HurtObstacle(damage);
			Destroy (gameObject);
		}
	}
	
	public float speed;
	public float lifeTime;
	public int damage;
	
	public MetrocatController thePlayer;
}
