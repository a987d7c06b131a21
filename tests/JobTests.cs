/*
 * Checks the game's jobs by playing them: each test loads a scene through Game.Load, holds or
 * presses keys for counted frames or sets Input fields, then reads components, transforms,
 * PlayerPrefs and the Engine log of "sound", "created", "anim" and "destroyed" lines. Game.Load
 * clears that log after the first frame, so counts and exact sequences cover only what follows
 * loading. Input.mouseDelta and Input.mousePosition keep their values across frames, so tests set
 * them back to zero before frames meant to stand still.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of the game, run through the example's scenes.</summary>
public class JobTests
{
	/// <summary>
	/// Looked up anew on each call, so it follows a reloaded scene; with no active Canvas,
	/// GetComponent is called on null and throws.
	/// </summary>
	static MenuEvents Menu() { return Game.Get<MenuEvents>("Canvas"); }

	/// <summary>
	/// Press holds a key for one frame, then runs the given frames with nothing held, so each press
	/// is a fresh key-down. The checks show selection 2 starting the game, 3 credits, 4 help, and
	/// 5, three steps down from 2, quitting.
	/// </summary>
	[Fact]
	public void TitleMenuMovesOpensCreditsAndHelpStartsAndQuits()
	{
		Game.Load(0);
		Assert.Equal(2, Menu().menuSelection);
		Assert.True(Menu().options.enabled);
		Game.Press("s", 5);
		Assert.Equal(3, Menu().menuSelection);
		Game.Press("return", 5);
		Assert.True(Menu().creditsText.enabled);
		Game.Press("return", 5);
		Assert.False(Menu().creditsText.enabled);
		Game.Press("down", 5);
		Game.Press("return", 5);
		Assert.True(Menu().helpText.enabled);
		Game.Press("return", 5);
		Game.Press("up", 5);
		Game.Press("w", 5);
		// No frames follow, so the scene index is already 1 after the one frame that sees return.
		Game.Press("return", 0);
		Assert.Equal(1, Engine.sceneIndex);

		Game.Load(0);
		Game.Press("s", 5);
		Game.Press("s", 5);
		Game.Press("s", 5);
		Game.Press("return");
		Assert.True(Engine.quit);
	}

	/// <summary>
	/// The time scale is 0.05, not 0, so unchanged spinner angles and a camera yaw still at 0 after
	/// five frames of mouse delta (3, 3) show that the open menu stops them, not only the slower
	/// time.
	/// </summary>
	[Fact]
	public void InGameMenuSlowsTheGameAndStopsTheViewAndSpinners()
	{
		Game.Load(1);
		Game.Press("escape");
		Assert.True(Menu().menuActive);
		Assert.Equal(0.05f, Time.timeScale);
		float roll = Game.At("spinnerRoll").eulerAngles.z, fan = Game.At("FanSpinning").eulerAngles.y;
		Input.mouseDelta = new Vector2(3, 3);
		Game.Run(5);
		Assert.Equal(roll, Game.At("spinnerRoll").eulerAngles.z);
		Assert.Equal(fan, Game.At("FanSpinning").eulerAngles.y);
		Assert.Equal(0f, Game.At("maincam").localEulerAngles.y);
		Input.mouseDelta = new Vector2(0, 0);
		Game.Press("return");
		Assert.False(Menu().menuActive);
		Assert.Equal(1f, Time.timeScale);
		Game.Press("escape", 5);
		Game.Press("escape", 5);
		Assert.False(Menu().menuActive);
		Game.Press("escape", 5);
		Game.Press("w", 20);
		Game.Press("return");
		Assert.True(Engine.quit);
	}

	/// <summary>
	/// Keys are held, not pressed: 30 frames of a leave audio at 70, and after two rows down, 50
	/// frames of left leave mouse sensitivity at 50; return closes the options with both saved.
	/// </summary>
	[Fact]
	public void OptionsChangeSettingsThatTheNextSceneLoads()
	{
		Game.Load(1);
		Game.Press("escape");
		Game.Press("s", 5);
		Game.Press("return", 5);
		Assert.True(Menu().optionsActive);
		Game.Run(30, "a");
		Assert.Equal("Audio Volume: 70", Menu().optionsAudio.text);
		Game.Press("s", 20);
		Game.Press("s", 20);
		Game.Run(50, "left");
		Game.Press("return", 5);
		Assert.False(Menu().optionsActive);
		Assert.Equal(70f, PlayerPrefs.GetFloat("AudioVolume"));
		Assert.Equal(50f, PlayerPrefs.GetFloat("MouseSensitivity"));
		Game.Press("escape", 20);

		// Reloaded through SceneManager, since Game.Load calls PlayerPrefs.DeleteAll and would
		// wipe the saved settings; volume 70 reaches each AudioSource as 0.7, and one unit of
		// mouse x turns the camera 5 degrees at sensitivity 50.
		UnityEngine.SceneManagement.SceneManager.LoadScene(1);
		Game.Run(2);
		Assert.Equal(70f, Game.Get<MetrocatController>().audioVolume);
		Assert.Equal(0.7f, Game.Get<AudioSource>().volume, 3);
		Assert.Equal(0.7f, Game.Get<AudioSource>("Door").volume, 3);
		Assert.Equal(0.7f, Game.Get<AudioSource>("Radio").volume, 3);
		Input.mouseDelta = new Vector2(1, 0);
		Game.Run(1);
		Input.mouseDelta = new Vector2(0, 0);
		Assert.Equal(5f, Game.At("maincam").localEulerAngles.y, 3);
	}

	/// <summary>
	/// Yaw 20 comes from two units of mouse x; pitch reads 300, that is −60 as eulerAngles wraps
	/// into 0 to 360, after 13 units of mouse y. The gun faces against the camera (dot −1) and
	/// LookAtYou has the camera's right reversed.
	/// </summary>
	[Fact]
	public void LookTurnsTheCameraAndTheGunAndBillboardsFollow()
	{
		Game.Load(1);
		Input.mouseDelta = new Vector2(2, 3);
		Game.Run(1);
		Input.mouseDelta = new Vector2(0, 10);
		Game.Run(1);
		Input.mouseDelta = new Vector2(0, 0);
		Game.Run(1);
		Transform cam = Game.At("maincam");
		Assert.Equal(300f, cam.localEulerAngles.x, 2);
		Assert.Equal(20f, cam.localEulerAngles.y, 2);
		Transform gun = Game.At("Blaster");
		Assert.Equal(1.5f, gun.position.y, 3);
		Assert.Equal(-1f, Vector3.Dot(gun.forward, cam.forward), 3);
		Assert.Equal(1f, Vector3.Dot(Game.At("SpriteBillboard").right, cam.right), 3);
		Assert.Equal(-1f, Vector3.Dot(Game.At("LookAtYou").right, cam.right), 3);
		Transform sprite = Game.At("SpriteBillboard2");
		Assert.Equal(1f, Vector3.Dot(sprite.forward, (sprite.position - cam.position).normalized), 3);
	}

	/// <summary>
	/// Ten frames of held space give one jump sound; after a frame released, a new press gives the
	/// second.
	/// </summary>
	[Fact]
	public void JumpPlaysItsSoundOncePerPress()
	{
		Game.Load(1);
		Game.Run(10, "space");
		Game.Run(1);
		Game.Press("space");
		Assert.Equal(2, Game.Count("sound jump"));
	}

	/// <summary>
	/// One shot takes ammo from 20 to 19 and logs sound, bullet, flash and animation in that order;
	/// within 30 frames the enemy is at 10 and the flash is gone.
	/// </summary>
	[Fact]
	public void BlasterFiresABulletThatHurtsTheEnemy()
	{
		Game.Load(1);
		Game.Goto(0, 1, 25);
		Game.Press("fire1");
		Assert.Equal(19, Game.Get<PlayerHealthManager>().blasterAmmo);
		Assert.Equal(new[] { "sound blasterShoot", "created Bullet(Clone)", "created MuzzleFlash(Clone)", "anim Blaster_Firing" }, Engine.log.Take(4));
		Game.Run(30);
		Assert.Equal(10, Game.EnemyHealth());
		Assert.Equal(1, Game.Count("sound spideroachFlesh"));
		Assert.Equal(1, Game.Count("destroyed MuzzleFlash(Clone)"));

		// The log is cleared so that only bullets from the empty-gun press would be counted.
		Game.Get<PlayerHealthManager>().blasterAmmo = 0;
		Engine.log.Clear();
		Game.Press("fire1", 20);
		Assert.Equal(0, Game.Count("created Bullet(Clone)"));
	}

	/// <summary>
	/// From z 37, three short of the enemy at z 40, one press of fire2 swings once and leaves the
	/// enemy at 15.
	/// </summary>
	[Fact]
	public void MeleeSwingsAndHurtsWhatIsInFront()
	{
		Game.Load(1);
		Game.Goto(0, 1, 37, 1);
		Game.Press("fire2", 10);
		Assert.Equal(1, Game.Count("sound meleeSwing"));
		Assert.Equal(1, Game.Count("anim Blaster_MeleeHit"));
		Assert.Equal(1, Game.Count("sound spideroachMelee"));
		Assert.Equal(15, Game.EnemyHealth());
	}

	/// <summary>
	/// Far away the enemy stays hidden at z 40; at (0, 20, 30) it shows but does not move, and at
	/// (0, 1, 20) it comes forward more than 0.3 in five frames.
	/// </summary>
	[Fact]
	public void EnemyCountsChasesInRangeBitesAndBurstsIntoGibs()
	{
		Game.Load(1);
		PlayerHealthManager health = Game.Get<PlayerHealthManager>();
		Assert.Equal(1, health.enemiesTotal);
		Transform enemy = Game.At("Spideroach");
		Game.Run(5);
		Assert.False(Game.Get<Renderer>("Spideroach").enabled);
		Assert.Equal(40f, enemy.position.z);
		Game.Goto(0, 20, 30, 5);
		Assert.True(Game.Get<Renderer>("Spideroach").enabled);
		Assert.Equal(40f, enemy.position.z);
		Game.Goto(0, 1, 20, 5);
		Assert.True(enemy.position.z < 39.7f);

		// Waits up to 200 frames for the first bite, so its timing is free; seven frames later
		// health is only bounded, between 87 and 98.
		Game.Goto(0, 1, 25, 1);
		for (int i = 0; i < 200 && Game.Count("sound bite") == 0; i++)
			Game.Run(1);
		Assert.Equal(1, Game.Count("sound bite"));
		Assert.True(health.DamageScreenFadeIn);
		Game.Run(7);
		Assert.InRange(health.currentHealth, 87, 98);

		Game.Get<EnemyHealthManager>("Spideroach").HurtEnemy(20);
		Game.Run(1);
		Assert.Null(GameObject.Find("Spideroach"));
		Assert.Equal(4, Engine.log.Count(e => e.StartsWith("created Gib")));
		Assert.Equal(1, Game.Count("sound spideroachDeath"));
		Assert.Equal(1, health.enemiesKilled);
	}

	/// <summary>
	/// One frame breaks the crate into four pieces; the first moves 0.6 in ten frames and all four
	/// are destroyed within 45 more.
	/// </summary>
	[Fact]
	public void ObstacleBreaksIntoDebrisThatFliesAndExpires()
	{
		Game.Load(1);
		Game.Get<ObstacleHealthManager>("Crate").HurtObstacle(10);
		Game.Run(1);
		Assert.Null(GameObject.Find("Crate"));
		DebrisPiece[] debris = Engine.All<DebrisPiece>().ToArray();
		Assert.Equal(4, debris.Length);
		Vector3 start = debris[0].transform.position;
		Game.Run(10);
		Assert.Equal(0.6f, Vector3.Distance(start, debris[0].transform.position), 3);
		Game.Run(45);
		Assert.Empty(Engine.All<DebrisPiece>());
		Assert.Equal(4, Engine.log.Count(e => e.StartsWith("destroyed Debris")));
	}

	/// <summary>
	/// A healthToDraw of 10 drains 2 a frame, 98 after one frame and 90 after five; with hurtDamage
	/// set, 14 comes off in one frame, 90 to 76, and the score shows padded to five digits.
	/// </summary>
	[Fact]
	public void HealthDrainsAndTheHudShowsVitalityAmmoAndScore()
	{
		Game.Load(1);
		PlayerHealthManager health = Game.Get<PlayerHealthManager>();
		health.healthToDraw = 10;
		Game.Run(1);
		Assert.Equal(98, health.currentHealth);
		Game.Run(4);
		Assert.Equal(90, health.currentHealth);
		health.healthToDraw = 14;
		health.hurtDamage = true;
		health.scoreNumber = 42;
		Game.Run(1);
		Assert.Equal(76, health.currentHealth);
		Assert.Equal("76", health.vitalityText.text);
		Assert.Equal("20", health.ammoText.text);
		Assert.Equal("00042", health.scoreText.text);
	}

	/// <summary>
	/// The area takes 14 within the two Goto frames; 19 frames after them health is still 86, and
	/// the 20th takes it to 72.
	/// </summary>
	[Fact]
	public void HurtAreaTakes14EveryTwentyStepsWithAFlashAndSound()
	{
		Game.Load(1);
		Game.Goto(10, 1, -10, 2);
		Assert.Equal(86, Game.Get<PlayerHealthManager>().currentHealth);
		Assert.Equal(1, Game.Count("sound hurt"));
		Game.Run(1);
		Assert.True(Game.Get<Image>("DamageScreen").color.a > 0);
		Game.Run(18);
		Assert.Equal(86, Game.Get<PlayerHealthManager>().currentHealth);
		Game.Run(1);
		Assert.Equal(72, Game.Get<PlayerHealthManager>().currentHealth);
	}

	/// <summary>
	/// From 50, bandages heal 18 to 68 and vanish, cat food 9 to 77, and the clip adds 8 rounds, 20
	/// to 28; the popup names the last pickup.
	/// </summary>
	[Fact]
	public void PickupsHealAndLoadAmmoWithAPopupAndBob()
	{
		Game.Load(1);
		PlayerHealthManager health = Game.Get<PlayerHealthManager>();
		Transform clip = Game.At("BlasterClip");
		Game.Run(10);
		Assert.True(clip.position.y > 1.02f);
		Assert.Equal(22f, clip.eulerAngles.y, 2);

		health.currentHealth = 50;
		Game.Goto(5, 1, 5);
		Assert.Equal(68, health.currentHealth);
		Assert.Null(GameObject.Find("Bandages"));
		Game.Goto(-5, 1, 5);
		Assert.Equal(77, health.currentHealth);
		Game.Goto(0, 1, 10);
		Assert.Equal(28, health.blasterAmmo);
		Assert.Equal(new[] { "sound bandage", "sound catfood", "sound blasterAmmo" }, Engine.log.Where(e => e.StartsWith("sound")));
		Text popup = Game.Get<Text>("UI_Popup");
		Assert.Equal("+ Picked up a Blaster Clip", popup.text);
		float y = popup.transform.localPosition.y;
		Game.Run(10);
		Assert.True(popup.color.a < 1 && popup.transform.localPosition.y > y);
	}

	/// <summary>
	/// Entered twice with a step away between, the secret still counts, sounds and shows its
	/// message once.
	/// </summary>
	[Fact]
	public void SecretIsCountedOnceWithAMessage()
	{
		Game.Load(1);
		PlayerHealthManager health = Game.Get<PlayerHealthManager>();
		Assert.Equal(1, health.secretsTotal);
		Game.Goto(-10, 1, -10);
		Game.Goto(0, 1, 0);
		Game.Goto(-10, 1, -10);
		Assert.Equal(1, health.secretsFound);
		Assert.Equal(1, Game.Count("sound secretArea"));
		Assert.Equal("A SECRET HAS BEEN FOUND", Game.Get<Text>("UI_Message").text);
	}

	/// <summary>
	/// The log holds exactly these four entries because Game.Load cleared it; the closet at (10, 1,
	/// 20) opens only on the first of two visits.
	/// </summary>
	[Fact]
	public void DoorOpensWhileInsideAndClosetOpensOnce()
	{
		Game.Load(1);
		Game.Goto(0, 1, 20, 3);
		Assert.Equal("DoorOpen", Game.Get<Animator>("Door").state);
		Game.Goto(0, 1, 0);
		Assert.Equal("DoorClose", Game.Get<Animator>("Door").state);
		Assert.Equal(new[] { "sound doorOpen", "anim DoorOpen", "sound doorClose", "anim DoorClose" }, Engine.log);
		Game.Goto(10, 1, 20);
		Game.Goto(0, 1, 0);
		Game.Goto(10, 1, 20);
		Assert.Equal(1, Game.Count("anim MonsterClosetOpen"));
		Assert.Equal(1, Game.Count("sound closetOpen"));
	}

	/// <summary>
	/// Five frames of space and fire1 lift the player from 1 to 2 while ammo stays 20, so firing is
	/// blocked on the ladder.
	/// </summary>
	[Fact]
	public void LadderClimbsWithTheGunDownAndBlocksFiring()
	{
		Game.Load(1);
		Game.Goto(-10, 1, 20, 1);
		Game.Run(5, "space", "fire1");
		Assert.Equal(2f, Game.At("First Person Player").position.y, 3);
		Assert.True(Game.Get<MetrocatController>().blaster.isClimbing);
		Assert.Equal("Blaster_GunDown", Game.Get<Animator>("Blaster").state);
		Assert.Equal(20, Game.Get<PlayerHealthManager>().blasterAmmo);
		Game.Run(60, "space");
		Game.Run(1);
		Assert.False(Game.Get<MetrocatController>().blaster.isClimbing);
		Assert.Equal("Blaster_GunUp", Game.Get<Animator>("Blaster").state);
	}

	/// <summary>
	/// The same PlayerHealthManager after 15 frames means the level has not restarted during the
	/// fade; seven frames later a new one means scene 1 was loaded again.
	/// </summary>
	[Fact]
	public void DeathFadesOutAndRestartsTheLevel()
	{
		Game.Load(1);
		PlayerHealthManager health = Game.Get<PlayerHealthManager>();
		health.currentHealth = 0;
		Game.Run(15);
		Assert.True(Game.Get<Image>("FadeOut").color.a > 0.9f);
		Assert.Same(health, Game.Get<PlayerHealthManager>());
		Game.Run(7);
		Assert.NotSame(health, Game.Get<PlayerHealthManager>());
		Assert.Equal(1, Engine.sceneIndex);
	}

	/// <summary>
	/// The exit at z −40 shows the end screen within one frame; return leaves scene 1 loaded, then
	/// fire2 loads scene 2 and e the title, scene 0.
	/// </summary>
	[Fact]
	public void ExitShowsTheEndScreenThenTheEndSceneAndTitle()
	{
		Game.Load(1);
		Game.Goto(0, 1, -40, 1);
		MetrocatController player = Game.Get<MetrocatController>();
		Assert.True(player.endScreenActive);
		Assert.Same(player.lobbycam, Camera.main);
		Assert.False(player.playerWeapon.activeSelf);
		Assert.Equal(new Vector3(6, 2, -114), player.transform.position);
		Assert.Equal("MEDLAB TERROR", player.player.mapName.text);
		Assert.Equal("Enemies Killed: 0 / 1", player.player.enemiesKilledText.text);
		Assert.Equal("Secrets Found: 0 / 1", player.player.secretsFoundText.text);
		Game.Press("return", 7);
		Assert.Equal(1, Engine.sceneIndex);
		Game.Press("fire2");
		Assert.Equal(2, Engine.sceneIndex);
		Game.Press("e");
		Assert.Equal(0, Engine.sceneIndex);

		// A fire button held while walking into the exit does not skip the end screen.
		Game.Load(1);
		Game.At("First Person Player").position = new Vector3(0, 1, -40);
		Game.Run(12, "fire1");
		Assert.Equal(1, Engine.sceneIndex);

		Game.Load(2);
		Game.Press("f");
		Assert.True(Engine.quit);
	}

	/// <summary>
	/// The frame counts trace the fade: clear at 18 frames, text full by 33, still full at 103,
	/// image gone by 118.
	/// </summary>
	[Fact]
	public void QuestPanelFadesInHoldsAndFadesOut()
	{
		Game.Load(1);
		UIquest quest = Game.Get<UIquest>("QuestPanel");
		Game.Run(18);
		Assert.Equal(0f, quest.questImage.color.a);
		Game.Run(15);
		Assert.True(quest.questText.color.a >= 1);
		Game.Run(70);
		Assert.True(quest.questText.color.a >= 1);
		Game.Run(15);
		Assert.True(quest.questImage.color.a <= 0.001f);
	}

	/// <summary>
	/// Run frame by frame so a dip of LightFlicker below 3 on any frame is caught; the other checks
	/// compare totals after all ten frames, such as 40 degrees on the fan.
	/// </summary>
	[Fact]
	public void LevelEffectsMoveScaleFlickerScrollAndHide()
	{
		Game.Load(1);
		Vector3 fog = Game.At("FogRolling").position, fan = Game.At("FanSpinning").eulerAngles, roll = Game.At("spinnerRoll").eulerAngles;
		float scale = Game.At("FreyonLeaking").localScale.x;
		Vector3 sway = Game.At("SwayingObject").eulerAngles;
		float[] freyon = { Game.At("FreyonLeaking").position.y, Game.At("FreyonLeaking2").position.y, Game.At("FreyonLeaking3").position.y, Game.At("FreyonLeaking4").position.z };
		float water = Game.At("WaterSurface").position.y;
		float light = Game.Get<Light>("SpinnerLight").intensity;
		bool dimmed = false;
		for (int i = 0; i < 10; i++)
		{
			Game.Run(1);
			dimmed |= Game.Get<Light>("LightFlicker").intensity < 3;
		}
		Assert.True(dimmed);
		Assert.Equal(fan.y + 40, Game.At("FanSpinning").eulerAngles.y, 2);
		Assert.Equal(roll.z + 50, Game.At("spinnerRoll").eulerAngles.z, 2);
		Assert.Equal(fog.x + 0.8f, Game.At("FogRolling").position.x, 3);
		Assert.Equal(freyon[0] - 0.15f, Game.At("FreyonLeaking").position.y, 3);
		Assert.Equal(freyon[1] - 0.19f, Game.At("FreyonLeaking2").position.y, 3);
		Assert.Equal(freyon[2] - 0.19f, Game.At("FreyonLeaking3").position.y, 3);
		Assert.Equal(freyon[3] - 0.19f, Game.At("FreyonLeaking4").position.z, 3);
		Assert.Equal(scale + 0.0009f, Game.At("FreyonLeaking").localScale.x, 5);
		Assert.Equal(water + 0.03f, Game.At("WaterSurface").position.y, 3);
		Assert.NotEqual(light, Game.Get<Light>("SpinnerLight").intensity);
		Assert.NotEqual(sway.y, Game.At("SwayingObject").eulerAngles.y);
		Assert.Equal(0.11f, Game.Get<Renderer>("StreamingTexture").material.mainTextureOffset.x, 3);
		Assert.Equal(4f, Game.Get<Renderer>("TextureTiling").material.mainTextureScale.x);
		Assert.True(Game.Get<Renderer>("EffectHide").enabled);
		Game.Goto(60, 1, 0, 1);
		Assert.All(Game.Get<EffectHide>("EffectHide").GetComponentsInChildren<Renderer>(), r => Assert.False(r.enabled));
	}

	/// <summary>
	/// Scene 3's pause sets the time scale to 0, not the 0.05 of scene 1's menu; the fan stops and
	/// fire1 fires nothing until escape resumes.
	/// </summary>
	[Fact]
	public void PauseOverlayShowsOnEscapeAndHidesOnResume()
	{
		Game.Load(3);
		PauseMenuMetrocat pause = Game.Get<PauseMenuMetrocat>("PauseMenu");
		GameObject[] overlay = { pause.PauseUI1, pause.PauseUI2 };
		Transform fan = Game.At("FanSpinning");
		Game.Press("escape");
		float angle = fan.eulerAngles.y;
		Game.Press("fire1", 20);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(angle, fan.eulerAngles.y);
		Assert.Equal(0, Game.Count("created Bullet(Clone)"));
		Assert.True(overlay[0].activeSelf && overlay[1].activeSelf && pause.menu.menuActive);
		Game.Press("escape");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(overlay[0].activeSelf || overlay[1].activeSelf || pause.menu.menuActive);
	}

	/// <summary>
	/// With freeMouse set the pointer follows Input.mousePosition, over the forward button at (320,
	/// −190) and off it at the origin.
	/// </summary>
	[Fact]
	public void PointerMovesTheFreeMouseAndPassesOverTheButton()
	{
		Game.Load(1);
		Game.Get<MousePointer>("MousePointer").freeMouse = true;
		forwardButton button = Game.Get<forwardButton>("ForwardButton");
		Input.mousePosition = new Vector3(320, -190, 0);
		Game.Run(1);
		Assert.True(button.isOverFwd);
		Assert.Equal(320f, Game.At("MousePointer").position.x);
		Input.mousePosition = new Vector3(0, 0, 0);
		Game.Run(1);
		Assert.False(button.isOverFwd);
		Assert.Equal(0f, Game.At("MousePointer").position.x);
	}

	/// <summary>
	/// isFiring is set directly; held five frames it fires once, and set again after a frame off it
	/// fires again, 20 rounds to 18. The log is not cleared, so with no ammo the count stays 2.
	/// </summary>
	[Fact]
	public void GenericGunFiresOncePerPressWithAmmoAndClearsTheShake()
	{
		Game.Load(3);
		GunController gun = Game.Get<GunController>("Gun");
		gun.gamecamera.cameraShake = true;
		Game.Run(1);
		Assert.False(gun.gamecamera.cameraShake);
		gun.isFiring = true;
		Game.Run(5);
		gun.isFiring = false;
		Game.Run(1);
		gun.isFiring = true;
		Game.Run(1);
		Assert.Equal(18, gun.player.blasterAmmo);
		Assert.Equal(2, Game.Count("created Bullet(Clone)"));
		Assert.Equal(2, Game.Count("created MuzzleFlash(Clone)"));
		gun.player.blasterAmmo = 0;
		gun.isFiring = false;
		Game.Run(1);
		gun.isFiring = true;
		Game.Run(1);
		Assert.Equal(2, Game.Count("created Bullet(Clone)"));
	}

	/// <summary>
	/// Three frames of space lift the object to 2.8, and it stays there once space is released.
	/// </summary>
	[Fact]
	public void LaddersComponentLiftsItsObjectWhileJumpIsHeld()
	{
		Game.Load(3);
		Transform lift = Game.At("Lift");
		Game.Run(3, "space");
		Assert.Equal(2.8f, lift.position.y, 3);
		Game.Run(3);
		Assert.Equal(2.8f, lift.position.y, 3);
	}
}
