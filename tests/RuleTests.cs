/*
 * Drives scenes through the Game helper by loading a scene, pressing or holding keys for a count
 * of steps and moving the player to points, then reads fields on the player, health, menu and
 * popup objects. Each test calls Game.Load first, so none relies on state left by another.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules the jobs rest on: menu bounds, setting bounds, fire rates, caps and the dead.</summary>
public class RuleTests
{
	static MenuEvents Menu() { return Game.Get<MenuEvents>("Canvas"); }

	[Fact]
	public void MenuSelectionWrapsInTitleInGameAndOptions()
	{
		Game.Load(0);
		Game.Press("w", 5);
		Assert.Equal(5, Menu().menuSelection);
		Game.Press("s", 5);
		// Equal runs of up and down end on 5 and 2, not where they began, because the selection
		// wraps at its ends.
		Assert.Equal(2, Menu().menuSelection);

		Game.Load(1);
		Game.Press("escape", 5);
		Game.Press("w", 20);
		Assert.Equal(5, Menu().menuSelection);
		Game.Press("s", 20);
		Assert.Equal(1, Menu().menuSelection);
		Game.Press("s", 20);
		// Return on the entry reached here opens a shorter list, so the same twenty presses up end
		// on 3 rather than 5.
		Game.Press("return", 5);
		Game.Press("w", 20);
		Assert.Equal(3, Menu().menuSelection);
		Game.Press("s", 20);
		Assert.Equal(1, Menu().menuSelection);
	}

	[Fact]
	public void SettingsStayWithin0And100()
	{
		Game.Load(1);
		MetrocatController player = Game.Get<MetrocatController>();
		Game.Press("escape", 5);
		Game.Press("s", 5);
		Game.Press("return", 5);
		Game.Run(10, "d");
		Assert.Equal(100f, player.audioVolume);
		// 110 steps is more than the whole 0 to 100 span, so the value must stop at 0 and the
		// label must show that clamped number.
		Game.Run(110, "a");
		Assert.Equal(0f, player.audioVolume);
		Assert.Equal("Audio Volume: 0", Menu().optionsAudio.text);
		Game.Press("w", 20);
		Game.Run(110, "left");
		Assert.Equal(0f, player.mouseSensitivity);
	}

	[Fact]
	public void BlasterFiresOncePerPressAndWaitsOutItsCooldown()
	{
		Game.Load(1);
		PlayerHealthManager health = Game.Get<PlayerHealthManager>();
		Game.Run(30, "fire1");
		Game.Run(1);
		// Thirty held steps leave 19 and the two quick presses only 18, so holding does not repeat
		// and the second press lands inside the cooldown.
		Assert.Equal(19, health.blasterAmmo);
		Game.Press("fire1");
		Game.Press("fire1");
		Assert.Equal(18, health.blasterAmmo);
		Game.Run(10);
		Game.Press("fire1");
		Assert.Equal(17, health.blasterAmmo);
	}

	[Fact]
	public void MeleeNeedsFire2ReleasedAndWaitsOutItsCooldown()
	{
		Game.Load(1);
		Game.Run(40, "fire2");
		Game.Run(1);
		Game.Press("fire2");
		Game.Press("fire2");
		// Two swings in all: one from the forty held steps and one from the pair of presses.
		Assert.Equal(2, Game.Count("sound meleeSwing"));
		Game.Run(15);
		Game.Press("fire2");
		Assert.Equal(3, Game.Count("sound meleeSwing"));
	}

	[Fact]
	public void PickupsStayWhenFullAndHealthAndAmmoAreCapped()
	{
		Game.Load(1);
		PlayerHealthManager health = Game.Get<PlayerHealthManager>();
		Text popup = Game.Get<Text>("UI_Popup");
		Game.Goto(5, 1, 5);
		Assert.Equal("ALREADY AT FULL HEALTH", popup.text);
		Assert.NotNull(GameObject.Find("Bandages"));
		health.blasterAmmo = 100;
		Game.Goto(0, 1, 10);
		Assert.Equal("BLASTER AMMO ALREADY AT MAXIMUM", popup.text);
		Assert.NotNull(GameObject.Find("BlasterClip"));
		// Both refused pickups stay in the scene, and each one plays the full sound once.
		Assert.Equal(2, Game.Count("sound inventoryFull"));

		health.currentHealth = 90;
		Game.Goto(5, 1, 5);
		// Both 90 plus bandages and 95 plus the second pickup end at 100, as does ammo from 95, so
		// every gain is capped.
		Assert.Equal(100, health.currentHealth);
		health.currentHealth = 95;
		Game.Goto(-5, 1, 5);
		Assert.Equal(100, health.currentHealth);
		health.blasterAmmo = 95;
		Game.Goto(0, 1, 10);
		Assert.Equal(100, health.blasterAmmo);
	}

	[Fact]
	public void NothingHurtsAPlayerWithNoHealthLeft()
	{
		Game.Load(1);
		PlayerHealthManager health = Game.Get<PlayerHealthManager>();
		health.currentHealth = 0;
		Game.Goto(10, 1, -10, 3);
		Game.Get<RoachMouth>("RoachMouth").damageTimer = 2f;
		Game.Goto(0, 1, 38.5f, 3);
		// With health already 0, drawn and real health must both stay 0 after both visits, and
		// nothing may be logged.
		Assert.Equal(0, health.healthToDraw);
		Assert.Equal(0, health.currentHealth);
		Assert.Empty(Engine.log);
	}
}
