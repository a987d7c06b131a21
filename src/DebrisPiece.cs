using UnityEngine;

public class DebrisPiece : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		
		// Moves along its own forward axis at speed units per second, independent of frame rate.
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
		
		
		//destroy on lifetime over
		lifeTime -= Time.deltaTime;
		
		if (lifeTime <= 0)
		{
			Destroy (gameObject);
		}
	}
	
	public float speed;
	public float lifeTime;
}
