using UnityEngine;

public class MousePointer : MonoBehaviour {
	public	bool		freeMouse;

	void Start () {
		// The system cursor is hidden, and this object follows the mouse in screen space instead.
		Cursor.visible = false;
	
	}
	
	// Update is called once per frame
	void Update () {
		// The object follows the mouse only while freeMouse is set.
		if(freeMouse){
  			transform.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
  		}
	}
}
