/*
 * Fires blaster bullets while isFiring is set, spending one blasterAmmo per shot and spawning a
 * bullet and a muzzle effect at firePoint.
 */
using UnityEngine;

public class GunController : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		
		if(isFiring)
		{
			shotCounter -= Time.deltaTime;
			
			// reduceBullet is set by the first shot and cleared only on release, and shotCounter
			// is zeroed on release. So each press fires at once, and at most one bullet is fired
			// per hold.
			if (shotCounter <= 0 && player.blasterAmmo >= 1 && reduceBullet == false)
			{	
				reduceBullet = true;
				player.blasterAmmo = player.blasterAmmo - 1;
				
				shotCounter = timeBetweenShots;
				BulletController_Blaster newBullet = Instantiate (bullet, firePoint.position, firePoint.rotation);
				newBullet.speed = bulletSpeed;
				
				Instantiate (muzzle, firePoint.position, firePoint.rotation);
			}
			
		}
		
		else
		{
			//don't let it fire
			shotCounter = 0;
			reduceBullet = false;
		}
		
		if (isFiring == false)
		{
			// Releasing the trigger also turns off the camera shake on the MouseLook.
			gamecamera.cameraShake = false;
		}
	}
	
	public MouseLook gamecamera;
	
	public PlayerHealthManager player;
	
	public bool isFiring;
	
	public BulletController_Blaster bullet;
	public BulletMuzzle muzzle;
	
	public float bulletSpeed;
	
	public float timeBetweenShots;
	private float shotCounter;
	
	public Transform firePoint;
	
	public bool reduceBullet;
}
