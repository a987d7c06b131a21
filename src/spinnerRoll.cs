/*
 * Spins the object 5 degrees around Z every frame while the menu found on "Canvas" is inactive.
 * The speed therefore depends on the frame rate.
 */
using UnityEngine;

public class spinnerRoll : MonoBehaviour {

	public MenuEvents			menu;


	void Start () {
		menu = GameObject.Find("Canvas").GetComponent<MenuEvents>();
	
	}
	
	void Update () {
		if(menu.menuActive == false) {
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + 5);
		}			
			
	}
}
