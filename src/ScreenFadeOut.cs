/*
 * Fades a UI image in by 0.2 per frame while FadeOn is set, and out by 0.1 per frame otherwise.
 * Once player health reaches zero it forces FadeOn, so the screen stays covered.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenFadeOut : MonoBehaviour {
	public	Image	image;			
	public	float	myAlpha;			
	public	bool	FadeOn;			
	public	PlayerHealthManager	thePlayer;


	void Start () {
		image = GetComponent<Image>();
		image.color = new Color (image.color.r, image.color.g, image.color.b, myAlpha);
	
	}

	void Update () {
		if(FadeOn && myAlpha < 1){
			myAlpha += 0.2f;
			image.color = new Color (image.color.r, image.color.g, image.color.b, myAlpha);
		}
		
		if(!FadeOn && myAlpha > 0){
			myAlpha -= 0.1f;
			image.color = new Color (image.color.r, image.color.g, image.color.b, myAlpha);
		}
	
		// Nothing here clears FadeOn again, so after death the image remains opaque.
		if(thePlayer.currentHealth <= 0 && !FadeOn){
			FadeOn = true;
		}
	}
}
