/*
 * Drives a keyboard menu by keeping a numeric selection and a set of screen flags, and reading
 * them in two passes. Update handles key presses: Escape opens or closes the in-game menu, W/S or
 * the arrows move the selection, Return opens or closes sub-screens or acts on the chosen entry,
 * and held A/D or arrows change the player's audio, music and mouse values. FixedUpdate then wraps
 * the selection into range, moves the highlight bar, enables the matching UI elements and, in
 * game, slows time while the menu is open. Settings are loaded from PlayerPrefs at start and
 * written back when options or the in-game menu close.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuEvents : MonoBehaviour
{
 	public bool menuActive;
	/// <summary>
	/// Counted down by one per Update frame. Escape and Return handlers need it at zero and set it
	/// to 5, so a press handled by one block cannot also be handled by a later block in the same
	/// frame, such as opening options and then closing them at once.
	/// </summary>
	public int menuCooldown;
	/// <summary>
	/// One-based index of the highlighted entry. FixedUpdate wraps it into a range that depends on
	/// the screen: 1 to 5 in game, 2 to 5 out of game, and 1 to 3 on options.
	/// </summary>
	public int menuSelection = 1;
	public bool optionsActive;
	public bool helpActive;
	public bool creditsActive;
	/// <summary>
	/// When true, E reloads scene 0 and F quits, whatever the other menu flags are.
	/// </summary>
	public bool endScreenMode;
	/// <summary>
	/// Not changed here. When true, Escape toggles the menu, entry 1 resumes and options can be
	/// reached. When false, entry 2 starts a new game.
	/// </summary>
	public bool ingameMode;

	/// <summary>
	/// Highlight bar. FixedUpdate copies the x and y of the chosen entry's RectTransform into it
	/// and keeps the bar's own z.
	/// </summary>
	public RectTransform selectionPos;
	public RectTransform newgamePos;
	public RectTransform optionsPos;
	public RectTransform quitPos;
	public RectTransform creditsPos;
	public RectTransform helpPos;
	public RectTransform optionsAudioPos;
	public RectTransform optionsMusicPos;
	public RectTransform optionsMousePos;

	public Image loadingScreen;
	public Image selectionBar;
	public Image blackBG;

	public Text newgame;
	public Text options;
	public Text quit;
	public Text credits;
	public Text help;
	public Text optionsText;
	public Text creditsText;
	public Text helpText;
	public Text optionsAudio;
	public Text optionsMusic;
	public Text optionsMouse;

	/// <summary>
	/// Holds the three settings this menu reads, edits and saves. Update keeps whole-number values
	/// between 0 and 100.
	/// </summary>
	public MetrocatController thePlayer;


    // Start is called before the first frame update
    void Start()
    {
		//Check For Saved Settings
        if (PlayerPrefs.HasKey("AudioVolume"))
        {
            // A saved value replaces the player's default only when its key exists, so a first run
            // keeps the values thePlayer starts with.
            thePlayer.audioVolume = PlayerPrefs.GetFloat("AudioVolume");
        }
		if (PlayerPrefs.HasKey("MusicVolume"))
		{
			thePlayer.musicVolume = PlayerPrefs.GetFloat("MusicVolume");
		}
		if (PlayerPrefs.HasKey("MouseSensitivity"))
		{
			thePlayer.mouseSensitivity = PlayerPrefs.GetFloat("MouseSensitivity");
		}

		Cursor.lockState = CursorLockMode.Locked;
		
		// Labels are written here and afterwards only when Update changes a value, so they must be
		// set after the saved values are applied.
		optionsAudio.text = "Audio Volume: " + thePlayer.audioVolume.ToString();
		optionsMusic.text = "Music Volume: " + thePlayer.musicVolume.ToString();
		optionsMouse.text = "Mouse Sensitivity: " + thePlayer.mouseSensitivity.ToString();

		Cursor.visible = false;

    }

    /// <summary>
    /// Unity runs fixed steps before Update, so wrapping applies to the selection left by the
    /// previous frame's input. Fixed steps follow scaled time, so this method runs far less often
    /// per real second while the menu holds the time scale at 0.05.
    /// </summary>
    void FixedUpdate()
    {
		//Main Menu Selection
        if (menuSelection == 1 && optionsActive == false && helpActive == false && creditsActive == false) 
		{
			// Main slots 1 to 5 use the new game, options, credits, help and quit positions.
			// Positioning runs before the wrap below, so a value such as 6 leaves the bar in place
			// until the next step.
			selectionPos.localPosition = new Vector3(newgamePos.localPosition.x, newgamePos.localPosition.y, selectionPos.localPosition.z);
		}
		if (menuSelection == 2 && optionsActive == false && helpActive == false && creditsActive == false) 
		{
			selectionPos.localPosition = new Vector3(optionsPos.localPosition.x, optionsPos.localPosition.y, selectionPos.localPosition.z);
		}
		if (menuSelection == 3 && optionsActive == false && helpActive == false && creditsActive == false) 
		{
			selectionPos.localPosition = new Vector3(creditsPos.localPosition.x, creditsPos.localPosition.y, selectionPos.localPosition.z);
		}
		if (menuSelection == 4 && optionsActive == false && helpActive == false && creditsActive == false) 
		{
			selectionPos.localPosition = new Vector3(helpPos.localPosition.x, helpPos.localPosition.y, selectionPos.localPosition.z);
		}
		if (menuSelection == 5 && optionsActive == false && helpActive == false && creditsActive == false) 
		{
			selectionPos.localPosition = new Vector3(quitPos.localPosition.x, quitPos.localPosition.y, selectionPos.localPosition.z);
		}

		//Options Menu Selection
		if (menuSelection == 1 && optionsActive) 
		{
			// Options slots 1 to 3 use the audio, music and mouse positions. No block moves the
			// bar while help or credits is open.
			selectionPos.localPosition = new Vector3(optionsAudioPos.localPosition.x, optionsAudioPos.localPosition.y, selectionPos.localPosition.z);
		}
		if (menuSelection == 2 && optionsActive) 
		{
			selectionPos.localPosition = new Vector3(optionsMusicPos.localPosition.x, optionsMusicPos.localPosition.y, selectionPos.localPosition.z);
		}
		if (menuSelection == 3 && optionsActive) 
		{
			selectionPos.localPosition = new Vector3(optionsMousePos.localPosition.x, optionsMousePos.localPosition.y, selectionPos.localPosition.z);
		}

		//Stop Menu Selection From Going Out Of Bounds When Ingame
		if (ingameMode == false && menuSelection >= 6  && optionsActive == false && helpActive == false && creditsActive == false)
		{
			// Out of game slot 1 is skipped. S past 5 lands on 2, and W from 2 reaches 1, which
			// turns into 5. The starting value 1 also becomes 5 on the first step.
			menuSelection = 2;
		}
		if (ingameMode && menuSelection >= 6  && optionsActive == false && helpActive == false && creditsActive == false)
		{
			// In game, 6 wraps to 1 and 0 wraps to 5.
			menuSelection = 1;
		}
		if (ingameMode == false && menuSelection <= 1  && optionsActive == false && helpActive == false && creditsActive == false)
		{
			menuSelection = 5;
		}
		if (ingameMode && menuSelection <= 0  && optionsActive == false && helpActive == false && creditsActive == false)
		{
			menuSelection = 5;
		}
		if (menuSelection >= 4 && optionsActive == true)
		{
			// The options range 1 to 3 wraps both ways. While help or credits is open no wrap
			// applies, so W and S can move the value freely until Return resets it.
			menuSelection = 1;
		}
		if (menuSelection <= 0 && optionsActive == true)
		{
			menuSelection = 3;
		}

		//Turn Off Menu When Ingame 
		if (ingameMode && menuActive == false)
		{
			// With the menu closed in game, every listed element is hidden. The loading screen
			// image is not touched.
			selectionBar.enabled = false;
			blackBG.enabled = false;
			newgame.enabled = false;
			options.enabled = false;
			quit.enabled = false;
			credits.enabled = false;
			help.enabled = false;
			optionsText.enabled = false;
			creditsText.enabled = false;
			helpText.enabled = false;
			optionsAudio.enabled = false;
			optionsMusic.enabled = false;
			optionsMouse.enabled = false;

		}

		//Turn On Main Menu
		if (((ingameMode && menuActive) && optionsActive == false  && helpActive == false  && creditsActive == false) || (ingameMode == false && menuActive  && optionsActive == false  && helpActive == false  && creditsActive == false))
		{
			// Both halves of this condition reduce to menuActive with no sub-screen open. The
			// sub-screen blocks below only enable their own text, so the main entries stay visible
			// beneath them.
			selectionBar.enabled = true;
			blackBG.enabled = true;
			newgame.enabled = true;
			options.enabled = true;
			quit.enabled = true;
			credits.enabled = true;
			help.enabled = true;
			optionsText.enabled = false;
			creditsText.enabled = false;
			helpText.enabled = false;
			optionsAudio.enabled = false;
			optionsMusic.enabled = false;
			optionsMouse.enabled = false;
		}

		//Turn On Options Menu
		if (ingameMode && menuActive && optionsActive && helpActive == false && creditsActive == false)
		{
			// Options text is shown only in game, which matches Update opening options only in
			// game.
			optionsText.enabled = true;
			optionsAudio.enabled = true;
			optionsMusic.enabled = true;
			optionsMouse.enabled = true;
		}

		//Turn On Help Menu
		if (menuActive == true  && optionsActive == false && helpActive && creditsActive == false)
		{
			// Help and credits text are shown both in and out of game.
			helpText.enabled = true;
		}

		//Turn On Credits Menu
		if (menuActive == true  && optionsActive == false && helpActive == false && creditsActive)
		{
			creditsText.enabled = true;
		}

        //Slow The Game Down When Menu Is Active
		if (ingameMode && menuActive == false)
        {
            Time.timeScale = 1f;
        }
        if (ingameMode && menuActive)
        {
            // At 0.05, game time runs at one twentieth of normal speed rather than stopping.
            Time.timeScale = 0.05f;
        }
    }

    // Update is called once per frame
    void Update()
    {
		//Open Main Menu
		if (ingameMode && menuCooldown <= 0 && menuActive == false && Input.GetKeyDown("escape"))
		{
			// Open and close share Escape. Setting the cooldown here makes the close block below
			// fail in this same frame.
			menuActive = true;
			menuCooldown = 5;
		}

		//Exit Main Menu
		if (ingameMode && menuCooldown <= 0 && menuActive == true && Input.GetKeyDown("escape"))
		{
			// Closing saves the settings and clears every sub-screen, so the next opening starts
			// at the main list. menuSelection keeps its last value.
			PlayerPrefs.SetFloat("AudioVolume", thePlayer.audioVolume);
			PlayerPrefs.SetFloat("MusicVolume", thePlayer.musicVolume);
			PlayerPrefs.SetFloat("MouseSensitivity", thePlayer.mouseSensitivity);
			optionsActive = false;
			helpActive = false;
			creditsActive = false;
			menuActive = false;
			menuCooldown = 5;
		}

		//Audio Volume Control
		if ((menuActive && optionsActive &&  menuSelection == 1 && thePlayer.audioVolume <= 99 && Input.GetKey(KeyCode.D)) || (menuActive && optionsActive &&  menuSelection == 1 && thePlayer.audioVolume <= 99 && Input.GetKey(KeyCode.RightArrow)))
		{
			// GetKey is true on every frame the key is held, so a value moves by 1 per frame. The
			// guard checks stop whole numbers at the ends, for example 99 rises to 100 and then
			// stops.
			thePlayer.audioVolume += 1;
			optionsAudio.text = "Audio Volume: " + thePlayer.audioVolume.ToString();
		}
		if ((menuActive && optionsActive &&  menuSelection == 1 && thePlayer.audioVolume >= 1 && Input.GetKey(KeyCode.A)) || (menuActive && optionsActive &&  menuSelection == 1 && thePlayer.audioVolume >= 1 && Input.GetKey(KeyCode.LeftArrow)))
		{
			thePlayer.audioVolume -= 1;
			optionsAudio.text = "Audio Volume: " + thePlayer.audioVolume.ToString();
		}

		//Music Volume Control
		if ((menuActive && optionsActive &&  menuSelection == 2 && thePlayer.musicVolume <= 99 && Input.GetKey(KeyCode.D)) || (menuActive && optionsActive &&  menuSelection == 2 && thePlayer.musicVolume <= 99 && Input.GetKey(KeyCode.RightArrow)))
		{
			thePlayer.musicVolume += 1;
			optionsMusic.text = "Music Volume: " + thePlayer.musicVolume.ToString();
		}
		// Each label is rewritten in the same step as its value, because nothing else refreshes
		// it.
		if ((menuActive && optionsActive &&  menuSelection == 2 && thePlayer.musicVolume >= 1 && Input.GetKey(KeyCode.A)) || (menuActive && optionsActive &&  menuSelection == 2 && thePlayer.musicVolume >= 1 && Input.GetKey(KeyCode.LeftArrow)))
		{
			thePlayer.musicVolume -= 1;
			optionsMusic.text = "Music Volume: " + thePlayer.musicVolume.ToString();
		}

		//Mouse Sensitivity Control
		if ((menuActive && optionsActive &&  menuSelection == 3 && thePlayer.mouseSensitivity <= 99 && Input.GetKey(KeyCode.D)) || (menuActive && optionsActive &&  menuSelection == 3 && thePlayer.mouseSensitivity <= 99 && Input.GetKey(KeyCode.RightArrow)))
		{
			thePlayer.mouseSensitivity += 1;
			optionsMouse.text = "Mouse Sensitivity: " + thePlayer.mouseSensitivity.ToString();
		}
		if ((menuActive && optionsActive &&  menuSelection == 3 && thePlayer.mouseSensitivity >= 1 && Input.GetKey(KeyCode.A)) || (menuActive && optionsActive &&  menuSelection == 3 && thePlayer.mouseSensitivity >= 1 && Input.GetKey(KeyCode.LeftArrow)))
		{
			thePlayer.mouseSensitivity -= 1;
			optionsMouse.text = "Mouse Sensitivity: " + thePlayer.mouseSensitivity.ToString();
		}
		

		//Menu Cooldown
		if (menuCooldown > 0)
		{
			// This decrement sits after the Escape blocks and before the Return blocks. A 5 set by
			// Escape drops to 4 in the same frame, so Return is accepted four frames later.
			menuCooldown--;
		}

		//Navigate Main Menu
		if (menuActive == true && Input.GetKeyDown(KeyCode.W) || menuActive == true && Input.GetKeyDown(KeyCode.UpArrow))
		{
			// W and S need no cooldown and have no range check. The Return checks below compare
			// against the raw value, and the next fixed step wraps it.
			menuSelection--;
		}
		if (menuActive == true && Input.GetKeyDown(KeyCode.S) || menuActive == true && Input.GetKeyDown(KeyCode.DownArrow))
		{
			menuSelection++;
		}

		//Open Options Menu
		if (ingameMode && menuCooldown <= 0 && menuActive == true && menuSelection == 2 && optionsActive == false && Input.GetKeyDown("return"))
		{
			// Opening a sub-screen resets the selection to 1. Closing it restores the entry that
			// opened it (2, 3 or 4), so the bar returns to that item.
			menuSelection = 1;
			menuCooldown = 5;
			optionsActive = true;
		}

		//Close Options Menu
		if (menuCooldown <= 0 && menuActive == true && optionsActive == true && Input.GetKeyDown("return"))
		{
			// Settings are saved on this Return too, so changes persist even if the menu is later
			// left through Resume, which does not save.
			menuSelection = 2;
			menuCooldown = 5;
			PlayerPrefs.SetFloat("AudioVolume", thePlayer.audioVolume);
			PlayerPrefs.SetFloat("MusicVolume", thePlayer.musicVolume);
			PlayerPrefs.SetFloat("MouseSensitivity", thePlayer.mouseSensitivity);
			optionsActive = false;
		}

		//Open Credits Menu
		if (menuCooldown <= 0 && menuActive == true && menuSelection == 3 && creditsActive == false && Input.GetKeyDown("return"))
		{
			// This block does not check optionsActive. With options open, Return is taken first by
			// the close block above, and the cooldown that block sets stops this one.
			menuSelection = 1;
			menuCooldown = 5;
			creditsActive = true;
		}

		//Close Credits Menu
		if (menuCooldown <= 0 && menuActive == true && creditsActive == true && Input.GetKeyDown("return"))
		{
			menuSelection = 3;
			menuCooldown = 5;
			creditsActive = false;
		}

		//Open Help Menu
		if (menuCooldown <= 0 && menuActive == true && menuSelection == 4 && helpActive == false && Input.GetKeyDown("return"))
		{
			menuSelection = 1;
			menuCooldown = 5;
			helpActive = true;
		}

		//Close Help Menu
		if (menuCooldown <= 0 && menuActive == true && helpActive == true && Input.GetKeyDown("return"))
		{
			menuSelection = 4;
			menuCooldown = 5;
			helpActive = false;
		}	

		//Resume Level
		if (menuCooldown <= 0 && optionsActive == false  && helpActive == false  && creditsActive == false && ingameMode && menuActive == true && menuSelection == 1 && Input.GetKeyDown("return"))
		{
			// Resume closes the menu without saving and without a cooldown. It restores the time
			// scale at once rather than waiting for the next fixed step.
			menuActive = false;
			Time.timeScale = 1;
		}

		//Start New Game
		if (menuCooldown <= 0 && optionsActive == false  && helpActive == false  && creditsActive == false && ingameMode == false && menuActive == true && menuSelection == 2 && Input.GetKeyDown("return"))
		{
			// Out of game, entry 2 turns on the loading image and then loads scene 1.
			loadingScreen.enabled = true;
			SceneManager.LoadScene(1);
		}

		//Exit Game
		if (menuCooldown <= 0 && optionsActive == false  && helpActive == false  && creditsActive == false && menuActive == true && menuSelection == 5 && Input.GetKeyDown("return"))
		{
			// Quit works both in and out of game. Application.Quit does nothing inside the editor.
			Application.Quit();
		}

		//Restart Game From End Screen
		if (endScreenMode == true && Input.GetKeyDown(KeyCode.E))
		{
			// End-screen keys ignore menuActive and the cooldown, so they act on the first press.
			SceneManager.LoadScene(0);
		}

		//Exit Game From End Screen
		if (endScreenMode == true && Input.GetKeyDown(KeyCode.F))
		{
			Application.Quit();
		}
    }
}
