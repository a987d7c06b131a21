using UnityEngine;

public class FanSpinning : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		menu = GameObject.Find("Canvas").GetComponent<MenuEvents>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// rollspeed is degrees added per frame, not per second, so spin follows the frame rate. It
		// pauses while the menu is open.
		if (menu.menuActive == false)
		{
			//takes Y axis directly from eulers, for platform FX. Intentionally leaving this comment here.
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + rollspeed, transform.eulerAngles.z);
		}
	}
	
	public float rollspeed;
	
	public MenuEvents menu;
}
