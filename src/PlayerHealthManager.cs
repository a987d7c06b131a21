/*
 * Holds the player's health, ammo and score counters. Pickups and enemies change it indirectly by
 * setting pending amounts or flags, and Update applies them each frame, caps them, and writes the
 * HUD text.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerHealthManager : MonoBehaviour {
	public	int		startingHealth;					
	public	int		currentHealth;					
	public	int		healthToDraw;					
	public	int		healthToAdd;					
	public	bool	bandagesToAdd;					
	public	bool	catfoodToAdd;					
	public	bool	DamageScreenFadeIn;				
	public	bool	hurtDamage;					
	public	int		scoreNumber;					
	public	int		enemiesKilled;					
	public	int		secretsFound;					
	public	int		enemiesTotal;					
	public	int		secretsTotal;					
	public	int		currentWeapon;					
	public	int		blasterAmmo;						
	public	int		blasterAmmoMaximum = 100;			
	public	int		blasterAmmoToAdd;				
	public	Text	vitalityText;
	public	Text	ammoText;
	public	Text	scoreText;
	public	Text	enemiesKilledText;
	public	Text	secretsFoundText;
	public	Text	mapName;



	void Start () {
		currentHealth = startingHealth;
	
	}
	
	void Update () {
		
		// When hurtDamage is set, the whole pending amount is applied in one frame instead of
		// draining gradually.
		if(healthToDraw > 0 && hurtDamage){
			currentHealth -= healthToDraw;
			healthToDraw = 0;
			hurtDamage = false;
		}		
		
		// Any other pending damage drains two points per frame, so 10 points take five frames to
		// tick away; an odd last point drains alone.
		if(healthToDraw >= 2){
			currentHealth -= 2;
			healthToDraw -= 2;
		} else if(healthToDraw == 1){
			currentHealth -= 1;
			healthToDraw = 0;
		}
		
		// Cat food heals 9, capped at startingHealth. For example, with a start of 100 and a
		// current 95, the sum 104 is not below 100, so the second branch sets health to 100. Each
		// branch clears the flag, so only one of the two ever applies.
		if(catfoodToAdd && currentHealth + 9 < startingHealth){
			currentHealth += 9;
			catfoodToAdd = false;
		}	
		
		if(catfoodToAdd && currentHealth + 9 >= startingHealth){
			currentHealth = startingHealth;
			catfoodToAdd = false;
		}	
		
		// Bandages follow the same capped pattern with 18 points.
		if(bandagesToAdd && currentHealth + 18 < startingHealth){
			currentHealth += 18;
			bandagesToAdd = false;
		}	
		
		if(bandagesToAdd && currentHealth + 18 >= startingHealth){
			currentHealth = startingHealth;
			bandagesToAdd = false;
		}	
		
		vitalityText.text = currentHealth.ToString();

		// The ammo label updates only while weapon 2 is selected, so it keeps its last text when
		// other weapons are in use.
		if(currentWeapon == 2){
			ammoText.text = blasterAmmo.ToString();
		}
	
		// The whole pending amount is added, up to the maximum, and the pending total resets to zero.
		if(blasterAmmoToAdd > 0 && blasterAmmo + blasterAmmoToAdd < blasterAmmoMaximum){
			blasterAmmo += blasterAmmoToAdd;
			blasterAmmoToAdd = 0;
		}	
		
		if(blasterAmmoToAdd > 0 && blasterAmmo + blasterAmmoToAdd >= blasterAmmoMaximum){
			blasterAmmo = blasterAmmoMaximum;
			blasterAmmoToAdd = 0;
		}	
		
		// The score is zero-padded to five digits: 42 becomes "00042" and 1234 becomes "01234".
		// Values of 10000 and above are shown unpadded.
		if(scoreNumber < 10){
			scoreText.text = "0000" + scoreNumber.ToString();
		}	
		
		if(scoreNumber >= 10 && scoreNumber < 100){
			scoreText.text = "000" + scoreNumber.ToString();
		}	
		if(scoreNumber >= 100 && scoreNumber < 1000){
			scoreText.text = "00" + scoreNumber.ToString();
		}		
		
		if(scoreNumber >= 1000 && scoreNumber < 10000){
			scoreText.text = "0" + scoreNumber.ToString();
		}		
		
		if(scoreNumber >= 10000){
			scoreText.text = scoreNumber.ToString();
		}	
					
	
	}
	
	
	/// <summary>
	/// Subtracts at once, without going through the pending drain, and sets no lower bound, so
	/// health can drop below zero.
	/// </summary>
	public void HurtPlayer(int damageAmount){
		currentHealth -= damageAmount;

	}
}
