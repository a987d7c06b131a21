using UnityEngine;

public class GunController_Blaster : MonoBehaviour {
	
	//melee
	
	// Use this for initialization
	void Start ()
	{
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		//blaster down on climbing
		
	   if (isClimbing == true && isFiring == false && gunPutDown == false)
	    {
	        // The gunPutDown/gunDrawn pair makes each animation play once per change of isClimbing
	        // rather than every frame. Neither switches while firing.
	        anim.Play("Blaster_GunDown");
	        gunPutDown = true;
	        gunDrawn = false;
	    }
		
	   if (isClimbing == false && isFiring == false && gunDrawn == false)
	    {
	        anim.Play("Blaster_GunUp");
	        gunDrawn = true;
	        gunPutDown = false;
	    }
		
		//melee hit
		
		    if (isHitting == true && meleeCooldown == false)
			{		
				Instantiate (melee, firePoint.position, firePoint.rotation);
				
				anim.Play("Blaster_MeleeHit");
				
				// Allows one melee hit per press of Fire2. The cooldown clears only when the Fire2
				// axis drops to 0 or below, not after a time.
				meleeCooldown = true;
			}
			
			//adds a wait time until you can swing like a hawk again
		    if (Input.GetAxis ("Fire2") <= 0)
		    {
		    	meleeCooldown = false;
		    }
		
		
		if(isFiring)
		{
			// Semi-automatic: one shot and one ammo per press. reduceBullet clears only when
			// isFiring goes false, and with 0 ammo nothing spawns.
			if (player.blasterAmmo >= 1 && reduceBullet == false)
			{	
				reduceBullet = true;
				player.blasterAmmo = player.blasterAmmo - 1;
				
				BulletController_Blaster newBullet = Instantiate (bullet, firePoint.position, firePoint.rotation);
				newBullet.speed = bulletSpeed;
				
				Instantiate (muzzle, firePoint.position, firePoint.rotation);
				
				anim.Play("Blaster_Firing");
				
			}
			
		}
		
		else
		{
			//don't let it fire after you let go
			reduceBullet = false;
		}
		
	}
	
	public PlayerHealthManager player;
	
	public bool isFiring;
	public bool isHitting;
	
	public Animator anim;
	
	public BulletController_Blaster bullet;
	public BulletController_Melee melee;
	public BulletMuzzle muzzle;
	
	public float bulletSpeed;
	
	public Transform firePoint;
	
	public bool reduceBullet;
	public bool isClimbing;
	
	public bool gunDrawn;
	public bool gunPutDown;
	
	//disable melee for a bit after clicking. 
	public bool meleeCooldown;
}
