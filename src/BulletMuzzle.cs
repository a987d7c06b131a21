using UnityEngine;

public class BulletMuzzle : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		
		// The flash shows at the fire point until its lifetime is over.
		lifeTime -= Time.deltaTime;
		
		if (lifeTime <= 0)
		{
			Destroy (gameObject);
		}
	}
	
	public float lifeTime;
}
