/*
 * Fades a full-screen UI Image in and out when the player takes damage. PlayerHealthManager raises
 * DamageScreenFadeIn, and Update turns that into FadeOn. It then raises the alpha until it reaches
 * 1 and clears both flags, so the alpha falls back toward 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class DamageScreen : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		image = GetComponent<Image>();
		image.color = new Color (image.color.r, image.color.g, image.color.b, myAlpha);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (FadeOn == true && myAlpha < 1.0f) //fade in
		{
			//fade in
			myAlpha = myAlpha + 0.8f;
			image.color = new Color (image.color.r, image.color.g, image.color.b, myAlpha);
		}
		
		if (FadeOn == false && myAlpha > 0.0f) //fade out
		{
			myAlpha = myAlpha - 0.6f;
			image.color = new Color (image.color.r, image.color.g, image.color.b, myAlpha);
		}
			
		if (thePlayer.DamageScreenFadeIn == true && FadeOn == false)
		{
			FadeOn = true;
		}
			
		// Trace from alpha 0: the flag is seen and FadeOn is set, the next frames give 0.8 and
		// then 1.6, and this block clears both flags. The fade-out then gives 1.0, 0.4 and -0.2
		// and stops. Steps are per frame, not per second.
		if (thePlayer.DamageScreenFadeIn == true && FadeOn == true && myAlpha >= 1.0f)
		{
			//fade out
			FadeOn = false;
			thePlayer.DamageScreenFadeIn = false;
		}
	}
	
	public Image image;
	public float myAlpha;
	public bool FadeOn;
		
	public PlayerHealthManager thePlayer;
}
