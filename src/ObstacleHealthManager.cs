/*
 * Tracks an obstacle's hit points. HurtObstacle only subtracts damage. The next Update that finds
 * zero or less spawns two pieces of each debris prefab, each offset randomly by up to 2 units on
 * every axis, and then destroys the obstacle.
 */
using UnityEngine;

public class ObstacleHealthManager : MonoBehaviour {
	public	int		health;
	int		currentHealth;
	public	DebrisPiece	debris;
	public	DebrisPiece	debris2;


	void Start () {
		// health is the starting value, and currentHealth is the copy that HurtObstacle wears
		// down.
		currentHealth = health;
	
	}
	
	// Update is called once per frame
	void Update () {
		// Overkill counts too: 5 health hit for 8 leaves -3, which also passes this check.
		if(currentHealth <= 0){
			Instantiate(debris, new Vector3(transform.position.x + Random.Range(-2.0f, 2.0f), transform.position.y + Random.Range(-2.0f, 2.0f), transform.position.z + Random.Range(-2.0f, 2.0f)), transform.rotation);
			Instantiate(debris2, new Vector3( transform.position.x + Random.Range(-2.0f, 2.0f), transform.position.y + Random.Range(-2.0f, 2.0f), transform.position.z + Random.Range(-2.0f, 2.0f)), transform.rotation);
			Instantiate(debris, new Vector3( transform.position.x + Random.Range(-2.0f, 2.0f), transform.position.y + Random.Range(-2.0f, 2.0f), transform.position.z + Random.Range(-2.0f, 2.0f)), transform.rotation);
			Instantiate(debris2, new Vector3(transform.position.x + Random.Range(-2.0f, 2.0f), transform.position.y + Random.Range(-2.0f, 2.0f), transform.position.z + Random.Range(-2.0f, 2.0f)), transform.rotation);
			Destroy(gameObject);
		}
	}
	
	public void HurtObstacle(int damage){
		currentHealth -= damage;
	}
}
