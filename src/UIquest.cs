/*
 * Runs a quest banner on a frame counter. It waits 20 frames, fades the text and image in by 0.1
 * per frame, marks the quest disabled once fully visible, counts on to 100 frames, and then fades
 * both out.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIquest : MonoBehaviour {
	public	float	myAlpha;
	public	int		questTimer;
	public	bool	questActive;
	public	bool	questDisable;
	public	Text	questText;
	public	Image	questImage;
	
	
	void Update () {
		if(questTimer < 20){
			questTimer ++;
		}

		// questActive is set once at frame 20 and never cleared.
		if(questTimer >= 20 && !questActive){
			questActive = true;
		}
		
		// After questDisable is set, the fade-in condition can no longer pass, so the banner holds
		// at full alpha until the fade-out starts.
		if(questActive && myAlpha >= 1.0 && !questDisable){
			questDisable = true;
		}
		
		// The second count runs from 20 to 100. That holds the banner visible for about 80 frames
		// before the fade-out begins.
		if(questDisable && questTimer < 100){
			questTimer ++;
		}

		if(questTimer >= 20 && myAlpha < 1 && questActive && !questDisable){
			myAlpha += 0.1f;
			questText.color = new Color (questText.color.r, questText.color.g, questText.color.b, myAlpha);
			questImage.color = new Color (questImage.color.r, questImage.color.g, questImage.color.b, myAlpha);
		}
		
		if(questTimer >= 100 && myAlpha > 0 && questDisable){
			myAlpha -= 0.1f;
			questText.color = new Color (questText.color.r, questText.color.g, questText.color.b, myAlpha);
			questImage.color = new Color (questImage.color.r, questImage.color.g, questImage.color.b, myAlpha);
		}
	}
}
