using UnityEngine;

public class Ladders : MonoBehaviour {
	
	//ladder area - always child of level scope! since this walks to area, not toward target
	
	//more collider
	
	public void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "Ladders")
		{
			if (Input.GetAxis ("Jump") > 0)
			{
				// Rises 0.6 units per physics step while Jump is held inside a Ladders trigger,
				// moving this transform directly.
				transform.position = new Vector3 (transform.position.x, transform.position.y + 0.6f, transform.position.z);
			}
		}
	}
}
