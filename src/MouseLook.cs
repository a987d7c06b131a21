/*
 * Turns the object from mouse movement and clamps the up-and-down angle. Update takes both
 * sensitivities from the player's mouseSensitivity divided by 10, and sets them to zero while the
 * menu is active, so the view stays still during pause. Start looks up the player and menu objects
 * by name, and Update depends on both lookups having succeeded.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour 
{
	public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }
	public RotationAxes axes = RotationAxes.MouseXAndY;
	
	public float sensitivityX = 15f;
	public float sensitivityY = 15f;
	
	public float minimumX = -360f;
	public float maximumX = 360f;
	
	public float minimumY = -60f;
	public float maximumY = 60f;

	/// <summary>
	/// Accumulated pitch in degrees, always kept between minimumY and maximumY. Yaw is not stored
	/// here; it is read back from the transform each frame.
	/// </summary>
	float rotationY = 0f;

	public MetrocatController thePlayer;
	public MenuEvents menu;
	// GunController clears this whenever the gun is idle.
	public bool cameraShake;


	void Update () 
	{	
		if(menu.menuActive == false){
			sensitivityX = (thePlayer.mouseSensitivity / 10);
			sensitivityY = (thePlayer.mouseSensitivity / 10);
		}	
		
		// Zero sensitivity makes every axis delta below zero, which freezes the view without a
		// separate early return.
		if(menu.menuActive == true){
			sensitivityX = 0;
			sensitivityY = 0;
		}	
	
		if (axes == RotationAxes.MouseXAndY)
		{
			float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;
			
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
			// Example: rotationY of 58 plus a delta of 5 gives 63, which is clamped to 60.
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
			
			// Pitch is negated because a positive X Euler angle tilts the view downward, while
			// moving the mouse up should tilt it up.
			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
		}
		else if (axes == RotationAxes.MouseX)
		{
			transform.Rotate(0, Input.GetAxis("Mouse X") * sensitivityX, 0);
		}
		else
		{
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
			
			transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
		}
	}
	
	void Start ()
	{
		thePlayer = GameObject.Find("First Person Player").GetComponent<MetrocatController>();
		menu = GameObject.Find("Canvas").GetComponent<MenuEvents>();
		
		// Make the rigid body not change rotation
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;	
	}
}
