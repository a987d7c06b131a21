/*
 * Tracks an enemy's hit points and handles its death. Other code calls HurtEnemy to subtract
 * damage, and Update checks the total each frame. Once it is at or below zero, Update spawns gore,
 * plays the death sound through the player's AtmospherePlayer, adds to enemiesKilled and destroys
 * the enemy.
 */
using UnityEngine;

public class EnemyHealthManager : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		// currentHealth starts from the inspector value, so a health of 0 or less makes the enemy
		// die on its first Update.
		currentHealth = health;
		
		thePlayer = GameObject.Find("First Person Player").GetComponent<MetrocatController>();
		playerHealth = GameObject.Find("First Person Player").GetComponent<PlayerHealthManager>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (currentHealth <= 0)
		{
			// Four gibs are spawned, two of each prefab, and each is placed up to 2 units off the
			// enemy's position on every axis.
			Instantiate (gib, new Vector3(transform.position.x + Random.Range (-2f, 2f), transform.position.y + Random.Range (-2f, 2f), transform.position.z + Random.Range (-2f, 2f)), transform.rotation);
			Instantiate (gib2, new Vector3(transform.position.x + Random.Range (-2f, 2f), transform.position.y + Random.Range (-2f, 2f), transform.position.z + Random.Range (-2f, 2f)), transform.rotation);
			Instantiate (gib, new Vector3(transform.position.x + Random.Range (-2f, 2f), transform.position.y + Random.Range (-2f, 2f), transform.position.z + Random.Range (-2f, 2f)), transform.rotation);
			Instantiate (gib2, new Vector3(transform.position.x + Random.Range (-2f, 2f), transform.position.y + Random.Range (-2f, 2f), transform.position.z + Random.Range (-2f, 2f)), transform.rotation);
			
			thePlayer.AtmospherePlayer.clip = thePlayer.spideroachDeathClip;
			thePlayer.AtmospherePlayer.Play();
			
			playerHealth.enemiesKilled += 1;
			
			Destroy (gameObject);
		}
	}
	
	/// <summary>
	/// There is no lower bound, so health can go negative. Death is acted on only in a later
	/// Update, not here.
	/// </summary>
	public void HurtEnemy (int damage)
	{
		currentHealth -= damage;
	}
	
	public int health;
	private int currentHealth; //hurtenemy
	
	public GoreGib gib;
	public GoreGib gib2;
	
	public MetrocatController thePlayer;
	public PlayerHealthManager playerHealth;
}
