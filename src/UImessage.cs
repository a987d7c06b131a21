/*
 * Shows a message that fades in and then drifts upward while fading out. Another script restarts
 * it by clearing FadeOn, setting RestartActive and clearing RestartDone, which is what Start does
 * for the first run.
 */
using UnityEngine;
using UnityEngine.UI;

public class UImessage : MonoBehaviour {
	public	Text	message;			
	public	float	myAlpha;			
	public	bool	FadeOn;				
	public	float	startingYpos;		
	public	bool	RestartActive;
	public	bool	RestartDone;
	public RectTransform thisText;


	void Start () {
		message = GetComponent<Text>();
		startingYpos = thisText.localPosition.y;
		FadeOn = false;
		RestartActive = true;
		RestartDone = false;
	}

	void Update () {
		
		// The fade-out takes about 10 frames, and the text rises 1 unit per frame the whole time.
		if(FadeOn && myAlpha > 0){
			myAlpha -= 0.1f;
			message.color = new Color (message.color.r, message.color.g, message.color.b, myAlpha);
			thisText.localPosition = new Vector3(thisText.localPosition.x, thisText.localPosition.y + 1, thisText.localPosition.z);
		}
		
		if(!FadeOn && myAlpha < 1){
			myAlpha += 0.1f;
			message.color = new Color (message.color.r, message.color.g, message.color.b, myAlpha);
			
			// The snap back to the starting height runs once per restart, because RestartDone
			// stays set until a caller clears it.
			if(RestartActive && !RestartDone){
				thisText.localPosition = new Vector3(thisText.localPosition.x, startingYpos, thisText.localPosition.z);	
				RestartDone = true;
			}
		}
		
		// Reaching full alpha switches straight to fading out, so the message never holds at full
		// opacity.
		if(myAlpha>=1){
			FadeOn = true;
		}

	}
}
