/*
 * Escape toggles pause. Pausing shows two UI objects, sets Time.timeScale to 0 and sets
 * menu.menuActive. Resuming reverses all three, and other scripts read menuActive to freeze
 * looking and animation.
 */
using UnityEngine;

public class PauseMenuMetrocat : MonoBehaviour {
	
	/// <summary>
	/// Static, so every instance and any other script see one shared pause state.
	/// </summary>
	public static bool GameIsPaused = false;
	public GameObject PauseUI1;
	public GameObject PauseUI2;
	public MenuEvents menu;
	
	public void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (GameIsPaused)
			{
				Resume ();
			} else {
				Pause ();
			}
		}
	}
	
	void Resume ()
	{
		PauseUI1.SetActive(false);
		PauseUI2.SetActive(false);
		Time.timeScale = 1f;
		GameIsPaused = false;
		menu.menuActive = false;
	}
	
	void Pause ()
	{
		PauseUI1.SetActive(true);
		PauseUI2.SetActive(true);
		Time.timeScale = 0f;
		GameIsPaused = true;
		menu.menuActive = true;
	}

}
