/*
 * Runs the player's per-frame logic. It pushes the menu's volume settings into four audio sources,
 * turns fire and melee input into flags on the blaster, plays jump and weapon sounds, and handles
 * ladders, the restart on death and the level-end screen. Input is ignored while the menu on the
 * Canvas object is open or the end screen is up. Its timers count Update frames rather than
 * seconds, so their length depends on the frame rate.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MetrocatController : MonoBehaviour
{
    public GunController_Blaster blaster;
    public List<EnemyAI> spideroids = new List<EnemyAI>();
    public PlayerHealthManager player;
    public EnemyAI spideroid;
    public Animator anim;
	public AudioSource AudioPlayer;
	public AudioSource PickupPlayer;
	public AudioSource AtmospherePlayer;
	public AudioSource MusicPlayer;

	public Camera maincam;
	public Camera guncam;
	public Camera lobbycam;
	public GameObject playerWeapon;
	public Transform playerBody;
	public MenuEvents menu;

	/// <summary>
	/// Raised by blasterCooldown on each shot and lowered by 0.1 per frame. A shot needs it at or
	/// below zero, so a blasterCooldown of 1 gives about 10 frames between shots.
	/// </summary>
	public float shotCounter;
	public float blasterCooldown;
	public int meleeCooldown;
	public float range;
    public float restartTime;
    public int endScreenDelay;

    public AudioClip jumpClip;
	public AudioClip blasterShootClip;
	public AudioClip spideroachFleshClip;
	public AudioClip spideroachDeathClip;
	public AudioClip spideroachMeleeClip;
	public AudioClip meleeSwingClip;
	public AudioClip meleeHitClip;
	public AudioClip bandageClip;
	public AudioClip catfoodClip;
	public AudioClip blasterAmmoClip;
	public AudioClip secretAreaClip;
	public AudioClip inventoryFullClip;

	public bool jumpPlaying;
    public bool endScreenActive;

    /// <summary>
    /// These use a 0 to 100 scale. Update divides them by 100 for AudioSource volume, so 50 becomes
    /// 0.5.
    /// </summary>
    public float audioVolume = 100.00f;
    public float musicVolume = 100.00f;
    public float mouseSensitivity = 100.00f;


    // Start is called before the first frame update
    void Start()
    {
		// The scene needs an object named Canvas that carries a MenuEvents. Its menuActive gates
		// all player input below.
		menu = GameObject.Find("Canvas").GetComponent<MenuEvents>();
    }

    // Update is called once per frame
    void Update()
    {
        // Effects, pickups and atmosphere share audioVolume. Only the music source uses
        // musicVolume.
        AudioPlayer.volume = audioVolume/100;
        AtmospherePlayer.volume = audioVolume/100;
        PickupPlayer.volume = audioVolume/100;
        MusicPlayer.volume = (musicVolume/100);

        if (endScreenActive)
        {
            // This runs every frame while the end screen is up: stats are rewritten, the view
            // switches to the lobby camera and the body is pinned at a fixed spot.
            player.mapName.text = "MEDLAB TERROR";
            player.enemiesKilledText.text = "Enemies Killed: " + player.enemiesKilled.ToString() + " / " + player.enemiesTotal.ToString();
            player.secretsFoundText.text = "Secrets Found: " + player.secretsFound.ToString() + " / " + player.secretsTotal.ToString();
            maincam.enabled = false;
            guncam.enabled = false;
            lobbycam.enabled = true;
            playerWeapon.gameObject.SetActive(false);
            playerBody.position = new Vector3(6f, 2f, -114f);
        }

        // Input is ignored for the first 10 frames of the end screen, and only a fresh press counts,
        // so a key or button held while reaching the exit does not skip it.
        if (endScreenActive && endScreenDelay < 10)
        {
            endScreenDelay++;
        }
        // Return, F or either fire button loads scene 2.
        if (endScreenActive && endScreenDelay >= 10 && Input.GetKeyDown("return") || (endScreenActive && endScreenDelay >= 10 && Input.GetKeyDown(KeyCode.F) || (endScreenActive && endScreenDelay >= 10 && Input.GetButtonDown("Fire1")) || (endScreenActive && endScreenDelay >= 10 && Input.GetButtonDown("Fire2"))))
        {
            SceneManager.LoadScene(2);
        }

        //Jump Sound
        if (menu.menuActive == false && endScreenActive == false && Input.GetAxis("Jump") > 0f && jumpPlaying == false)
		{
			// Jump, shot and swing sounds all share AudioPlayer, so a new clip cuts off the one
			// that is playing. The latch plays the jump sound once per press and re-arms only when
			// the jump axis falls to zero.
			AudioPlayer.clip = jumpClip; 
			AudioPlayer.Play();
			jumpPlaying = true;
		}

		if (Input.GetAxis("Jump") <= 0f && jumpPlaying == true)
		{
			jumpPlaying = false;
		}

        //Weapon Controls
        if (menu.menuActive == false && endScreenActive == false && player.currentWeapon == 2 && Input.GetAxis("Fire1") > 0f && shotCounter <= 0f && blaster.isFiring == false && player.blasterAmmo >= 1 && blaster.isClimbing == false)
        {
            // isFiring stays true until Fire1 is released, so holding the button fires once. The
            // next shot needs a release and shotCounter back at zero.
            blaster.isFiring = true;
			shotCounter += blasterCooldown;
			AudioPlayer.clip = blasterShootClip;
			AudioPlayer.Play();
        }

        if (Input.GetAxis("Fire1") <= 0f && blaster.isFiring == true)
        {
            blaster.isFiring = false;
        }

		if (Input.GetAxis("Fire2") <= 0f && blaster.isHitting == true)
        {
            blaster.isHitting = false;
        }

		if (shotCounter > 0f)
		{
			// A fixed step of 0.1 can leave the counter slightly below zero. The fire check uses
			// <= 0, so that value still counts as ready.
			shotCounter -= 0.1f;
		}
		
		//Melee Cooldown
		if (meleeCooldown > 0)
		{
			meleeCooldown--;
		}

		if (menu.menuActive == false && endScreenActive == false && meleeCooldown == 0 && player.currentWeapon == 2 && Input.GetAxis("Fire2") > 0f && blaster.isHitting == false && blaster.isClimbing == false && blaster.isFiring == false)
        {
            blaster.isHitting = true;
			// Swings are at least 15 frames apart, and isHitting must also clear through a release
			// of Fire2. A swing is refused while firing or climbing.
			meleeCooldown = 15;
			AudioPlayer.clip = meleeSwingClip;
			AudioPlayer.Play();
        }

        //Restart Game On Death
        if (player.currentHealth <= 0)
        {
            // Adding 0.1 per frame reaches 2 after about 20 frames, and then scene 1 reloads.
            restartTime += 0.1f;
            if (restartTime >= 2)
            {
                SceneManager.LoadScene(1);
            }
        }

        
    }

	//Ladder Controls
	public void OnTriggerStay(Collider other) 
	{
		if (other.gameObject.tag == "Ladders" && Input.GetAxis("Jump") > 0f)
		{
			// OnTriggerStay runs once per physics step, so holding jump inside a ladder trigger
			// lifts the body 0.2 units each step. isClimbing stays set until the trigger is left,
			// even after jump is released, and it blocks both shooting and melee.
			transform.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
			blaster.isClimbing = true;
		}
	}
	public void OnTriggerExit(Collider other)
	{
			if (other.gameObject.tag == "Ladders")
		{
			blaster.isClimbing = false;
		}
	}

    
	//End Of Level
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Exit")
		{
			// Nothing in this class clears the flag again. Only a scene load ends the end screen.
			endScreenActive = true;	
		}
	}
    
}
