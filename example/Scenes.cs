/*
 * Fills Engine.scenes with four builders, one per build index, each creating its objects from
 * nothing with Make and AddComponent and wiring public fields in place of saved references. The
 * small helpers stack: Make places an object, Box adds a cube trigger to it, and Trigger, Ladder,
 * Graphic and Label build on those two. Title and EndScreen share Settings and Canvas. Level
 * builds its prefabs before the objects that hold them. Alternatives runs Level first and then
 * finds Level's objects by name, so those names must not change.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's build list, built from the real scripts and wired as Unity's Inspector would:
/// 0 the title menu, 1 the level, 2 the end screen. The README lists the level's coordinates.
/// Scene 3, which nothing in the game loads, holds the scripts that would fight the level's own.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Array position is the build index: Engine.Load(i) runs scenes[i], and Program's first
		// argument and SceneManager.LoadScene both pick entries by this position.
		Engine.scenes = new Action[] { Title, Level, EndScreen, Alternatives };
	}

	/// <summary>
	/// Parenting comes before localPosition, so x, y, z are relative to the parent, and are world
	/// coordinates when there is none. Objects made with ui true are the ones whose transforms are
	/// later cast to RectTransform.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, Transform parent = null, bool ui = false)
	{
		GameObject o = new GameObject(name, ui);
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	static BoxCollider Box(string name, float x, float y, float z, float size)
	{
		BoxCollider box = Make(name, x, y, z).AddComponent<BoxCollider>();
		box.isTrigger = true;
		// A cube centred on the object. Collider.Overlaps adds half-sizes, so the 1x2x1 player
		// meets a size-4 box at (10, 1, -10) when |dx| < 2.5, |dy| < 3 and |dz| < 2.5.
		box.size = new Vector3(size, size, size);
		return box;
	}

	/// <summary>A ladder trigger, 10 high, standing on the ground at x, z.</summary>
	static void Ladder(string name, float x, float z)
	{
		BoxCollider ladder = Box(name, x, 5, z, 2);
		// The box is first placed centred at y 5 as a 2-cube, then stretched to 10 high, so it
		// spans y 0 to 10.
		ladder.size = new Vector3(2, 10, 2);
		ladder.gameObject.tag = "Ladders";
	}

	/// <summary>
	/// Engine sends trigger messages to every script on the collider's object, so T receives
	/// OnTriggerEnter. It only does so when the other side moves, meaning it has a Rigidbody or a
	/// CharacterController.
	/// </summary>
	static T Trigger<T>(string name, float x, float y, float z, float size) where T : Component, new()
	{
		return Box(name, x, y, z, size).gameObject.AddComponent<T>();
	}

	static T Graphic<T>(Transform canvas, string name, float x, float y) where T : Graphic, new()
	{
		return Make(name, x, y, 0, canvas, true).AddComponent<T>();
	}

	static Text Label(Transform canvas, string name, float x, float y, string text)
	{
		Text t = Graphic<Text>(canvas, name, x, y);
		t.text = text;
		return t;
	}

	/// <summary>The player object of the menu screens: MenuEvents reads its settings; it does not play.</summary>
	static MetrocatController Settings()
	{
		// Program.Print finds this name in every scene after every command, so each scene needs an
		// object called First Person Player.
		GameObject o = Make("First Person Player", 0, 1, 0);
		o.tag = "Player";
		MetrocatController player = o.AddComponent<MetrocatController>();
		// Engine runs only enabled scripts, so this one never gets Start or Update.
		player.enabled = false;
		return player;
	}

	/// <summary>The Canvas with MenuEvents and every text, image and rect it uses, all hidden
	/// until MenuEvents shows them. Rows 1 to 5 of the main menu stand one above the other.</summary>
	static MenuEvents Canvas(MetrocatController player, bool ingame)
	{
		// Program.Print and Alternatives look the menu up by the name Canvas.
		Transform canvas = Make("Canvas", 0, 0, 0, null, true).transform;
		MenuEvents menu = canvas.gameObject.AddComponent<MenuEvents>();
		menu.thePlayer = player;
		menu.ingameMode = ingame;
		menu.blackBG = Graphic<Image>(canvas, "MenuBackground", 0, 0);
		menu.blackBG.color = new Color(0, 0, 0, 0.8f);
		menu.selectionBar = Graphic<Image>(canvas, "SelectionBar", 0, 0);
		menu.selectionPos = (RectTransform)menu.selectionBar.transform;
		// Print skips texts that are empty, so on the title row 1 shows nothing. The rows stand 40
		// apart, from y 100 down to -60.
		menu.newgame = Label(canvas, "Menu1", 0, 100, ingame ? "Resume" : "");
		menu.options = Label(canvas, "Menu2", 0, 60, ingame ? "Options" : "New Game");
		menu.credits = Label(canvas, "Menu3", 0, 20, "Credits");
		menu.help = Label(canvas, "Menu4", 0, -20, "Help");
		menu.quit = Label(canvas, "Menu5", 0, -60, "Quit");
		menu.optionsText = Label(canvas, "OptionsTitle", 200, 140, "OPTIONS");
		menu.optionsAudio = Label(canvas, "OptionsAudio", 200, 100, "");
		menu.optionsMusic = Label(canvas, "OptionsMusic", 200, 60, "");
		menu.optionsMouse = Label(canvas, "OptionsMouse", 200, 20, "");
		menu.creditsText = Label(canvas, "CreditsText", 0, 140, "CREDITS - Return to close");
		menu.helpText = Label(canvas, "HelpText", 0, 140, "HELP - W/S choose, Return select, A/D change, Escape menu, Space jump, Fire1 shoot, Fire2 melee - Return to close");
		menu.loadingScreen = Graphic<Image>(canvas, "LoadingScreen", 0, 0);
		menu.newgamePos = (RectTransform)menu.newgame.transform;
		menu.optionsPos = (RectTransform)menu.options.transform;
		menu.creditsPos = (RectTransform)menu.credits.transform;
		menu.helpPos = (RectTransform)menu.help.transform;
		menu.quitPos = (RectTransform)menu.quit.transform;
		menu.optionsAudioPos = (RectTransform)menu.optionsAudio.transform;
		menu.optionsMusicPos = (RectTransform)menu.optionsMusic.transform;
		menu.optionsMousePos = (RectTransform)menu.optionsMouse.transform;
		// Only the graphics that exist at this point are hidden. Labels added later, such as
		// EndText and Level's HUD, start enabled.
		foreach (Graphic g in menu.GetComponentsInChildren<Graphic>())
			g.enabled = false;
		return menu;
	}

	static void Title()
	{
		MenuEvents menu = Canvas(Settings(), false);
		// With menuActive set, Print finds menuSelection 2 in 1..5 and writes "selected: New
		// Game", which is rows[1].
		menu.menuActive = true;
		// Row 1 is never reached on the title; a new game is row 2.
		menu.menuSelection = 2;
	}

	static void EndScreen()
	{
		MenuEvents menu = Canvas(Settings(), false);
		menu.endScreenMode = true;
		// Made after Canvas, so it stays enabled and Print lists it at once.
		Label(menu.transform, "EndText", 0, 0, "THANKS FOR PLAYING - E: title, F: quit");
	}

	static void Level()
	{
		// Prefabs: kept out of the scene; Instantiate copies them in.
		BulletController_Blaster bullet = Engine.Prefab(Trigger<BulletController_Blaster>("Bullet", 0, 0, 0, 0.3f));
		bullet.gameObject.AddComponent<Rigidbody>();
		bullet.damage = 10;
		bullet.lifeTime = 2;
		// A 3-cube, so the hit reaches 1.5 units each way from where it spawns.
		BulletController_Melee melee = Engine.Prefab(Trigger<BulletController_Melee>("MeleeHit", 0, 0, 0, 3));
		melee.gameObject.AddComponent<Rigidbody>();
		melee.damage = 5;
		melee.lifeTime = 0.1f;
		BulletMuzzle muzzle = Engine.Prefab(Make("MuzzleFlash", 0, 0, 0).AddComponent<BulletMuzzle>());
		muzzle.lifeTime = 0.1f;
		GoreGib[] gibs = new GoreGib[2];
		DebrisPiece[] debris = new DebrisPiece[2];
		// Index 0 and 1 become Gib1/Gib2 and Debris1/Debris2, the pairs that the enemy and the
		// crate receive.
		for (int i = 0; i < 2; i++)
		{
			gibs[i] = Engine.Prefab(Make("Gib" + (i + 1), 0, 0, 0).AddComponent<GoreGib>());
			gibs[i].speed = 4;
			gibs[i].lifeTime = 1;
			debris[i] = Engine.Prefab(Make("Debris" + (i + 1), 0, 0, 0).AddComponent<DebrisPiece>());
			debris[i].speed = 3;
			debris[i].lifeTime = 1;
		}

		// The player, its sounds, cameras and blaster.
		GameObject body = Make("First Person Player", 0, 1, 0);
		body.tag = "Player";
		// Makes the body a solid 1x2x1 box that counts as moving. Centred at y 1, it spans y 0 to
		// 2.
		CharacterController controller = body.AddComponent<CharacterController>();
		MetrocatController player = body.AddComponent<MetrocatController>();
		PlayerHealthManager health = body.AddComponent<PlayerHealthManager>();
		player.AudioPlayer = body.AddComponent<AudioSource>();
		player.PickupPlayer = body.AddComponent<AudioSource>();
		player.AtmospherePlayer = body.AddComponent<AudioSource>();
		player.MusicPlayer = body.AddComponent<AudioSource>();
		// Every public AudioClip field receives a clip named after the field without "Clip". For
		// example, spideroachFleshClip becomes "spideroachFlesh", so a blaster hit logs "sound
		// spideroachFlesh".
		foreach (FieldInfo f in typeof(MetrocatController).GetFields())
			if (f.FieldType == typeof(AudioClip))
				f.SetValue(player, new AudioClip(f.Name.Replace("Clip", "")));
		player.player = health;
		player.playerBody = body.transform;
		player.range = 30;
		player.blasterCooldown = 1;
		health.startingHealth = 100;
		health.currentWeapon = 2;
		health.blasterAmmo = 20;

		// Local y 0.8 on a body at y 1 puts the eye at world y 1.8. Camera.main returns the first
		// enabled MainCamera in the order the components were added, so it is this camera while
		// lobbycam stays disabled.
		GameObject cam = Make("maincam", 0, 0.8f, 0, body.transform);
		cam.tag = "MainCamera";
		player.maincam = cam.AddComponent<Camera>();
		cam.AddComponent<MouseLook>();
		player.guncam = Make("guncam", 0, 0, 0, cam.transform).AddComponent<Camera>();
		GameObject lobby = Make("lobbycam", 6, 4, -110);
		lobby.tag = "MainCamera";
		player.lobbycam = lobby.AddComponent<Camera>();
		player.lobbycam.enabled = false;

		// GunModel turns the model to face the viewer, so the fire point looks back the other way.
		GameObject gun = Make("Blaster", 0.5f, 0.5f, 0.5f, body.transform);
		player.playerWeapon = gun;
		player.blaster = gun.AddComponent<GunController_Blaster>();
		gun.AddComponent<Animator>();
		gun.AddComponent<GunModel>().metrocat = controller;
		player.blaster.player = health;
		player.blaster.bullet = bullet;
		player.blaster.melee = melee;
		player.blaster.muzzle = muzzle;
		player.blaster.bulletSpeed = 20;
		player.blaster.firePoint = Make("FirePoint", 0, 0, -0.5f, gun.transform).transform;
		player.blaster.firePoint.localRotation = Quaternion.Euler(0, 180, 0);

		// The in-game menu, the HUD and the screen effects.
		Transform canvas = Canvas(player, true).transform;
		// The HUD labels start enabled and empty, so Print lists each one once its text is set.
		health.vitalityText = Label(canvas, "Vitality", -300, -200, "");
		health.ammoText = Label(canvas, "Ammo", -200, -200, "");
		health.scoreText = Label(canvas, "Score", 300, 200, "");
		health.mapName = Label(canvas, "MapName", 0, 100, "");
		health.enemiesKilledText = Label(canvas, "EnemiesKilled", 0, 60, "");
		health.secretsFoundText = Label(canvas, "SecretsFound", 0, 20, "");
		UIpopup popup = Make("UI_Popup", 0, -100, 0, canvas, true).AddComponent<UIpopup>();
		popup.gameObject.AddComponent<Text>();
		popup.thisText = (RectTransform)popup.transform;
		UImessage message = Make("UI_Message", 0, 150, 0, canvas, true).AddComponent<UImessage>();
		message.gameObject.AddComponent<Text>();
		message.thisText = (RectTransform)message.transform;
		Image screen = Graphic<Image>(canvas, "DamageScreen", 0, 0);
		// At alpha 0 Print does not list it. The image shows up only after its alpha rises above
		// 0.001.
		screen.color = new Color(1, 0, 0, 0);
		screen.gameObject.AddComponent<DamageScreen>().thePlayer = health;
		screen = Graphic<Image>(canvas, "FadeOut", 0, 0);
		screen.color = new Color(0, 0, 0, 0);
		screen.gameObject.AddComponent<ScreenFadeOut>().thePlayer = health;
		UIquest quest = Make("QuestPanel", 0, 200, 0, canvas, true).AddComponent<UIquest>();
		quest.questImage = quest.gameObject.AddComponent<Image>();
		quest.questText = Label(quest.transform, "QuestText", 0, 0, "QUEST: FIND THE EXIT");
		// The chained assignment gives the image and its text the same white at alpha 0.
		quest.questImage.color = quest.questText.color = new Color(1, 1, 1, 0);
		Make("MousePointer", 0, 0, 0, canvas, true).AddComponent<MousePointer>();
		// PointerStep tests the mouse against this 100x40 rectangle around (300, -200). "pointer
		// 300 -200" is inside it; x 351 is not, being more than 50 from the centre.
		RectTransform button = (RectTransform)Make("ForwardButton", 300, -200, 0, canvas, true).transform;
		button.sizeDelta = new Vector2(100, 40);
		button.gameObject.AddComponent<forwardButton>();

		// One of each thing the level offers.
		Trigger<Powerup_Bandages>("Bandages", 5, 1, 5, 1).gameObject.AddComponent<Powerups>().rollspeed = 2;
		Trigger<Powerup_CatFood>("CatFood", -5, 1, 5, 1).gameObject.AddComponent<Powerups>().rollspeed = 2;
		Trigger<Powerup_BlasterClip>("BlasterClip", 0, 1, 10, 1).gameObject.AddComponent<Powerups>().rollspeed = 2;
		Trigger<HurtArea>("HurtArea", 10, 1, -10, 4).gameObject.AddComponent<AudioSource>().clip = new AudioClip("hurt");
		Trigger<SecretArea>("SecretArea", -10, 1, -10, 4);
		Door door = Trigger<Door>("Door", 0, 1, 20, 4);
		door.gameObject.AddComponent<Animator>();
		door.gameObject.AddComponent<AudioSource>();
		door.openClip = new AudioClip("doorOpen");
		door.closedClip = new AudioClip("doorClose");
		MonsterCloset closet = Trigger<MonsterCloset>("MonsterCloset", 10, 1, 20, 4);
		closet.anim = closet.gameObject.AddComponent<Animator>();
		closet.gameObject.AddComponent<AudioSource>().clip = new AudioClip("closetOpen");
		Ladder("Ladder", -10, 20);
		// The exit is known only by its tag. Nothing but the collider sits on it.
		Box("Exit", 0, 1, -40, 3).gameObject.tag = "Exit";

		// A yaw of 180 turns its forward axis toward -z, back toward the start.
		GameObject enemy = Make("Spideroach", 0, 1, 40);
		enemy.transform.rotation = Quaternion.Euler(0, 180, 0);
		// It is not a trigger, so it is solid. The Rigidbody lets Engine move it by velocity, and
		// Engine holds it back for a step whenever that step would start a new overlap with a
		// solid collider.
		enemy.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		enemy.AddComponent<Rigidbody>();
		enemy.AddComponent<Renderer>();
		enemy.AddComponent<EnemyAI>();
		EnemyHealthManager enemyHealth = enemy.AddComponent<EnemyHealthManager>();
		enemyHealth.health = 20;
		enemyHealth.gib = gibs[0];
		enemyHealth.gib2 = gibs[1];
		RoachMouth mouth = Trigger<RoachMouth>("RoachMouth", 0, 0, 1.5f, 1.5f);
		mouth.transform.parent = enemy.transform;
		mouth.gameObject.AddComponent<AudioSource>().clip = new AudioClip("bite");
		// A solid box without a Rigidbody never moves. Triggers reach it only from moving things
		// such as bullets.
		GameObject obstacle = Make("Crate", -5, 1, 30);
		obstacle.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		obstacle.AddComponent<Renderer>();
		ObstacleHealthManager crate = obstacle.AddComponent<ObstacleHealthManager>();
		crate.health = 10;
		crate.debris = debris[0];
		crate.debris2 = debris[1];

		// The level's effects.
		GameObject hidden = Make("EffectHide", 20, 1, 0);
		hidden.AddComponent<Renderer>();
		// The child of EffectHide, with a renderer of its own that Show can report.
		Make("Spark", 0, 1, 0, hidden.transform).AddComponent<Renderer>();
		hidden.AddComponent<EffectHide>();
		Make("FanSpinning", 20, 3, 10).AddComponent<FanSpinning>().rollspeed = 4;
		Make("spinnerRoll", 20, 3, 15).AddComponent<spinnerRoll>();
		Make("FogRolling", 0, 1, 0).AddComponent<FogRolling>();
		Make("FreyonLeaking", 25, 2, 0).AddComponent<FreyonLeaking>();
		Make("FreyonLeaking2", 25, 2, 5).AddComponent<FreyonLeaking2>();
		Make("FreyonLeaking3", 25, 2, 10).AddComponent<FreyonLeaking3>();
		Make("FreyonLeaking4", 25, 2, 15).AddComponent<FreyonLeaking4>();
		Light light = Make("LightFlicker", 20, 4, 20).AddComponent<Light>();
		light.intensity = 3;
		light.gameObject.AddComponent<LightFlicker>();
		Make("SpinnerLight", 20, 4, 25).AddComponent<Light>().gameObject.AddComponent<SpinnerLight>();
		Make("LookAtYou", 15, 2, 5).AddComponent<LookAtYou>();
		Make("SpriteBillboard", 15, 2, 10).AddComponent<SpriteBillboard>();
		Make("SpriteBillboard2", 15, 2, 15).AddComponent<SpriteBillboard2>();
		StreamingTexture stream = Make("StreamingTexture", 20, 0, 30).AddComponent<StreamingTexture>();
		stream.gameObject.AddComponent<Renderer>();
		// Show prints mainTextureOffset and mainTextureScale, which is where these speeds become
		// visible.
		stream.scrollSpeed = 0.01f;
		stream.scrollSpeed2 = 0.005f;
		Make("SwayingObject", 20, 2, 35).AddComponent<SwayingObject>().amount = 30;
		TextureTiling tiles = Make("TextureTiling", 20, 0, 40).AddComponent<TextureTiling>();
		tiles.rend = tiles.gameObject.AddComponent<Renderer>();
		tiles.TileX = 4;
		tiles.TileY = 2;
		Make("WaterSurface", 25, 0, 30).AddComponent<WaterSurface>();
		VolumeController radio = Make("Radio", 0, 2, 0).AddComponent<VolumeController>();
		radio.myAudio = radio.gameObject.AddComponent<AudioSource>();
	}

	/// <summary>The level with the pause menu in place of the in-game menu, the generic gun beside
	/// the blaster, and a lift that Ladders raises inside a second ladder trigger.</summary>
	static void Alternatives()
	{
		// Must come first: the Find calls below need Level's Canvas, Blaster and maincam.
		Level();
		MenuEvents menu = GameObject.Find("Canvas").GetComponent<MenuEvents>();
		// A disabled MenuEvents neither runs nor makes Print write a selected row.
		menu.enabled = false;
		PauseMenuMetrocat pause = Make("PauseMenu", 0, 0, 0).AddComponent<PauseMenuMetrocat>();
		pause.menu = menu;
		pause.PauseUI1 = Label(menu.transform, "PauseUI1", 0, 0, "PAUSED").gameObject;
		pause.PauseUI2 = Graphic<Image>(menu.transform, "PauseUI2", 0, 0).gameObject;
		// Inactive objects drop out of Engine.All, so Print hides both the PAUSED text and the
		// image until they are activated.
		pause.PauseUI1.SetActive(false);
		pause.PauseUI2.SetActive(false);

		GunController_Blaster blaster = GameObject.Find("Blaster").GetComponent<GunController_Blaster>();
		// The gun shares the blaster's prefabs, fire point and speed. It stands at the origin and
		// is not a child of the player.
		GunController gun = Make("Gun", 0, 0, 0).AddComponent<GunController>();
		gun.player = blaster.player;
		gun.bullet = blaster.bullet;
		gun.muzzle = blaster.muzzle;
		gun.firePoint = blaster.firePoint;
		gun.bulletSpeed = blaster.bulletSpeed;
		gun.gamecamera = GameObject.Find("maincam").GetComponent<MouseLook>();

		Ladder("LiftLadder", -20, -20);
		// The CharacterController counts as moving. Against the ladder box centred at (-20, 5,
		// -20) the lift gives d = (0, 4, 0) and e = (1.5, 6, 1.5), so Ladders receives
		// OnTriggerEnter in the first fixed step.
		Make("Lift", -20, 1, -20).AddComponent<CharacterController>().gameObject.AddComponent<Ladders>();
	}
}
