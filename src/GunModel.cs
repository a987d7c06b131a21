using UnityEngine;

public class GunModel : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// make gun move up with Metrocat in first person! 
		transform.position = new Vector3 (metrocat.gameObject.transform.position.x + 0.5f, metrocat.gameObject.transform.position.y + 0.5f, metrocat.gameObject.transform.position.z + 0.5f);
		
		//create what direction the gun is facing
		transform.rotation = Quaternion.LookRotation (-Camera.main.transform.forward, Camera.main.transform.up);
	}
	
	/// <summary>
	/// The gun sits 0.5 units past this controller's object on x, y and z in world space, so the
	/// offset does not turn with the view.
	/// </summary>
	public CharacterController metrocat;
	public static Camera main;
}
