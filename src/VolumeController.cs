/*
 * Each frame, sets myAudio's volume to the player's audioVolume divided by 100. myAudio is not
 * looked up here, so it must be set on the component.
 */
using UnityEngine;

public class VolumeController: MonoBehaviour {

	public	AudioSource		myAudio;
	public	MetrocatController	playerAudio;
	
	void Start () {
		playerAudio = GameObject.Find("First Person Player").GetComponent<MetrocatController>();
	}
	
	// Update is called once per frame
	void Update () {

		myAudio.volume = playerAudio.audioVolume / 100;
	}
}
