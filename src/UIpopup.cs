/*
 * Shows a pickup popup that fades in at 0.2 per frame, about 5 frames, and then fades out at 0.05
 * per frame while rising. Pickups restart it by clearing FadeOn and RestartDone and setting
 * RestartActive.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIpopup : MonoBehaviour {
	public	Text	text;			
	public	float	myAlpha;			
	public	bool	FadeOn;				
	public	float	startingYpos;		
	public	bool	RestartActive;
	public	bool	RestartDone;
	public RectTransform thisText;


	public void Start () {
		text = GetComponent<Text>();
		startingYpos = thisText.localPosition.y;
		FadeOn = false;
		RestartActive = true;
		RestartDone = false;
	}

	public void Update () {
		
		// The slower fade-out lasts about 20 frames, so the text rises about 20 units before it
		// vanishes.
		if(FadeOn && myAlpha > 0){
			myAlpha -= 0.05f;
			text.color = new Color (text.color.r, text.color.g, text.color.b, myAlpha);
			thisText.localPosition = new Vector3(thisText.localPosition.x, thisText.localPosition.y + 1, thisText.localPosition.z);
		}
		
		if(!FadeOn && myAlpha < 1){
			myAlpha += 0.2f;
			text.color = new Color (text.color.r, text.color.g, text.color.b, myAlpha);
			// Each restart moves the text back to startingYpos exactly once, undoing the rise from
			// the last fade-out.
			if(RestartActive && !RestartDone){
				thisText.localPosition = new Vector3(thisText.localPosition.x, startingYpos, thisText.localPosition.z);	
				RestartDone = true;
			}
		}
		
		// Full alpha flips the popup straight into fading out, so it peaks for a single frame.
		if(myAlpha>=1){
			FadeOn = true;
		}

	}
}
