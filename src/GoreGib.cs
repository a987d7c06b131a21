using UnityEngine;

public class GoreGib : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		
		// Travels along its own forward axis at speed units per second.
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
		
		
		//destroy on lifetime over
		lifeTime -= Time.deltaTime;
		
		// A lifeTime of 0 or less removes the object on its first frame.
		if (lifeTime <= 0)
		{
			Destroy (gameObject);
		}
	}
	
	public float speed;
	public float lifeTime;
}
