/*
 * Checks the menu scenes: the first-run shader choice, pre-game picks, loading, results, main-menu
 * statistics and reset. Each test starts a scene with Host and sets saved preferences. It only
 * then waits or clicks, so the scene sees those preferences, and asserts on preferences, texts and
 * log stamps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void ShaderChoiceSavesThePreferenceAndLoadsConfigs()
	{
		var log = Play.In("firstTime", "wait 0.1", "click self_illumin");
		Assert.True(log.Has("text choice: By default, zombies are self-illuminated"));
		// The -1 default makes a missing key fail here instead of passing as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("ShaderPref", -1));
		Assert.True(log.Has("scene configs"));
		Play.Do("load Main Menu", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("ShaderPref"));
		Play.In("firstTime", "click diffuse");
		Assert.Equal(1, PlayerPrefs.GetInt("ShaderPref"));
	}

	[Fact]
	public void PreGameChoicesSaveMapPerkAndWeaponThenSniff()
	{
		Host.Start("configs");
		PlayerPrefs.SetInt("LEVEL", 15);
		// Level 15 opens every pick. Later picks replace earlier ones: touch_map1 overrides
		// touch_map3 and slowMo overrides instaKill, hence City and slowMo. Six clicks give six
		// click sounds, and Easy is expected though no difficulty button is clicked.
		var log = Play.Do("click touch_map3", "click instaKill", "click touch_backToMap", "click touch_map1", "click slowMo", "click touch_m16");
		Assert.True(log.Has("text level: CURRENT LEVEL 15"));
		foreach (string line in new[] { "animation rig: maptoperk", "text heading: PERK", "animation rig: perktoshelf", "text heading: WEAPON",
			"animation rig: shelftomap", "animation rig: shelftodoor", "text heading: DIFFICULTY" })
			Assert.True(log.Has(line), line);
		Assert.Equal(6, log.Count(l => l.EndsWith("audio rig: buttonClick")));
		Assert.Equal(new[] { "City", "Easy", "slowMo", "M16" }, new[] { "MAP", "Difficulty", "Perk", "Weapon" }.Select(PlayerPrefs.GetString));
		log = Play.Do("click touch_notReady", "wait 61");
		Assert.Equal("CHOOSE A MAP", Play.Text("heading"));
		// Rounding to whole seconds lets the two sniff stamps near 25 s and 60 s match.
		Assert.Equal(new[] { 25.0, 60.0 }, log.Where(l => l.EndsWith("audio rig: sniffing")).Select(l => System.Math.Round(double.Parse(l.Substring(1, 7)))));
	}

	[Theory]
	[InlineData("touch_map2", 5)]
	[InlineData("touch_map3", 10)]
	[InlineData("extraDamage", 5)]
	[InlineData("unlimitedAmmo", 10)]
	[InlineData("instaKill", 15)]
	[InlineData("touch_ak47", 4)]
	[InlineData("touch_mp5", 8)]
	[InlineData("touch_m16", 12)]
	public void EachPickOpensAtItsLevel(string button, int level)
	{
		Host.Start("configs");
		// One level short must sound the error and save none of the picks. The engine is restarted
		// before the second try so the failed click leaves nothing behind; for example, touch_mp5
		// fails at LEVEL 7 and works at LEVEL 8.
		PlayerPrefs.SetInt("LEVEL", level - 1);
		var log = Play.Do("click " + button);
		Assert.True(log.Has("audio rig: error"));
		Assert.All(new[] { "MAP", "Perk", "Weapon" }, key => Assert.Equal("", PlayerPrefs.GetString(key)));
		Host.Start("configs");
		PlayerPrefs.SetInt("LEVEL", level);
		log = Play.Do("click " + button);
		Assert.True(log.Has("audio rig: buttonClick"));
		Assert.Contains(new[] { "MAP", "Perk", "Weapon" }, key => PlayerPrefs.GetString(key) != "");
	}

	[Fact]
	public void TheDoorStopsTheSniffsAndLoadsTheRound()
	{
		// The door is clicked just before the 25 s sniff seen in the pre-game test, so no sniffing
		// line may appear. The round scene must load about a second after the door sound.
		var log = Play.In("configs", "click touch_map1", "click slowMo", "click touch_m9", "wait 24.9", "click touch_door", "wait 1.1");
		Assert.False(log.Has("sniffing"));
		Assert.True(log.At("audio rig: doorOpen") < log.At("audio flashlight: stop"));
		Assert.Equal(1.0, log.At("scene async") - log.At("audio rig: doorOpen"), 1);
	}

	[Theory]
	[InlineData("City", "PROJECT")]
	[InlineData("Bridge", "bridge")]
	[InlineData("House", "house")]
	[InlineData("Moon", null)]
	public void LoadingOpensTheSavedMap(string map, string scene)
	{
		Host.Start("async");
		PlayerPrefs.SetString("MAP", map);
		var log = Play.Do("wait 1");
		Assert.Equal(scene != null, log.Has("text loading: Loading"));
		// With the time in characters 1 to 7 and "] scene " after it, the scene name starts at
		// index 16. Skip(1) drops the line for the async scene itself, and Moon leaves no second
		// line, giving null.
		Assert.Equal(scene, log.Where(l => l.Contains("] scene ")).Select(l => l.Substring(16)).Skip(1).FirstOrDefault());
	}

	[Fact]
	public void LevelFollowsTheLifetimeKills()
	{
		// Level n covers bounds[n-1] up to bounds[n]-1 kills, and both ends are tried; for
		// example, level 3 is checked with 50 and 99.
		int[] bounds = { 0, 20, 50, 100, 200, 300, 450, 600, 800, 1000, 1300, 1600, 2000, 2500, 3000, 3500 };
		for (int level = 1; level <= 15; level++)
			foreach (int kills in new[] { bounds[level - 1], bounds[level] - 1 })
			{
				Host.Start("died");
				PlayerPrefs.SetInt("z_Killed", kills);
				Play.Do("wait 0.1");
				Assert.Equal(level, PlayerPrefs.GetInt("LEVEL"));
			}
		// The main menu must keep a saved LEVEL of 7 even though 3500 kills give 15 in the died
		// scene.
		Host.Start("Main Menu");
		PlayerPrefs.SetInt("z_Killed", 3500);
		PlayerPrefs.SetInt("LEVEL", 7);
		Play.Do("wait 0.1");
		Assert.Equal(7, PlayerPrefs.GetInt("LEVEL"));
	}

	[Fact]
	public void ResultsCountUpToTheKillsLeftAndAddTheRoundsKills()
	{
		Host.Start("died");
		PlayerPrefs.SetString("Win", "False");
		// 35 lifetime kills is level 2 (20 to 49), so 50 - 35 = 15 are left. The five round kills
		// go onto the AK47 count, 100 to 105.
		PlayerPrefs.SetInt("z_Killed", 35);
		PlayerPrefs.SetInt("KillsPartida", 5);
		PlayerPrefs.SetString("Weapon", "AK47");
		PlayerPrefs.SetInt("AK47", 100);
		var log = Play.Do("wait 8");
		Assert.Equal(1, log.At("text results: YOU DIED! GOING BACK TO MENU"), 1);
		// At takes the first matching line, so the empty count is expected near 3 s and the digit
		// 1 near 6.1 s, before the count reaches 15.
		Assert.Equal(3, log.At("Kills left to level up: "), 1);
		Assert.Equal(6.1, log.At("Kills left to level up: 1"), 1);
		Assert.Equal("YOU DIED! GOING BACK TO MENU\n\nKills left to level up: 15", Play.Text("results"));
		Assert.True(log.Has("audio results: stop"));
		Assert.Equal(105, PlayerPrefs.GetInt("AK47"));
		Assert.True(Play.Do("click rating").Has("url: market://details?id="));
		Assert.True(Play.Do("click Play Again").Has("scene async"));
		Assert.True(Play.In("died", "click Main Menu").Has("scene Main Menu"));
	}

	[Theory]
	[InlineData("True", 3, 20, 1000, "YOU KILLED 3 ZOMBIES!\n\nKills left to level up: 30")]
	[InlineData("True", 0, 19, 1000, "YOU KILLED NO ZOMBIES\n\nKills left to level up: 1")]
	[InlineData("False", 3, 4000, 975, "YOU KILLED 3 ZOMBIES WITH A PERFOMANCE OF 97%!\n\nKills left to level up: 0")]
	[InlineData("False", 3, 4000, 1000, "YOU KILLED 3 WITH A FLAWLESS PERFOMANCE!\n\nKills left to level up: 0")]
	public void ResultsMessageFollowsHowTheRoundEnded(string quit, int kills, int total, int fenceLife, string text)
	{
		Host.Start("died");
		// 975 of 1000 fence life shows 97 %. Kills left follow z_Killed, not LEVEL: 20 leaves 30
		// to reach 50, 19 leaves 1, and 4000 is past the last bound, giving 0. Quit must end as
		// False.
		wallLife.life = fenceLife;
		PlayerPrefs.SetString("Win", "True");
		PlayerPrefs.SetString("Quit", quit);
		PlayerPrefs.SetInt("KillsPartida", kills);
		PlayerPrefs.SetInt("z_Killed", total);
		PlayerPrefs.SetInt("LEVEL", 15);
		Play.Do("wait 8");
		Assert.Equal(text, Play.Text("results"));
		Assert.Equal("False", PlayerPrefs.GetString("Quit"));
	}

	[Fact]
	public void BadgesShowFromTheirKillCounts()
	{
		foreach (int under in new[] { 0, 1 })
		{
			Host.Start("Main Menu");
			foreach ((string weapon, int kills) in new[] { ("AK47", 1000), ("MP5", 800), ("M16", 1000), ("M9", 500) })
				PlayerPrefs.SetInt(weapon, kills - (weapon.Length % 2 == under ? 1 : 0));
			Play.Do("wait 0.1");
			foreach ((string badge, string weapon) in new[] { ("ak47", "AK47"), ("mp5", "MP5"), ("m16", "M16"), ("m9", "M9") })
			{
				bool shown = weapon.Length % 2 != under;
				Assert.Equal(shown, GameObject.Find(badge).renderer.enabled);
				Assert.Equal(!shown, GameObject.Find(badge + "_unlock").renderer.enabled);
			}
		}
		Play.Do("click Main Menu");
		Assert.True(Play.Alive("mainMenu"));
		Assert.False(Play.Alive("ce") || Play.Alive("ak47"));
	}

	[Fact]
	public void MenuStatisticsCycleThroughTheLifetimeFigures()
	{
		Host.Start("Main Menu");
		PlayerPrefs.SetInt("z_Killed", 57);
		PlayerPrefs.SetInt("shots", 120);
		PlayerPrefs.SetInt("r_shots", 90);
		PlayerPrefs.SetInt("shotsM16", 60);
		// Statistics are expected near 1 s (kills), 26 s (follow), 71 s (shots, 120 - 90 = 30
		// missed) and near 117 s for the kills text again after the shots one.
		var log = Play.Do("wait 118", "click Ixtarel Studios");
		Assert.Equal(1, log.At("text statistics: You've already killed 57 zombies!"), 1);
		Assert.Equal(26, log.At("text statistics: Follow us"), 1);
		Assert.Equal(71, log.At("text statistics: You shot 120 times, hit 90 and missed 30! Your favorite weapon is the M16. You shot 60 times with it!"), 1);
		Assert.Equal(117, log.Skip(log.FindIndex(l => l.Contains("You shot"))).ToList().At("You've already killed"), 0);
		Assert.True(log.Has("url: http://www.twitter.com/"));
	}

	[Fact]
	public void MenuStatisticsWithNoShotsRepeatTheFollowMessage()
	{
		Host.Start("Main Menu");
		PlayerPrefs.SetInt("z_Killed", 3500);
		// With no shots the follow text comes first, at about 0.1 s. An unset LEVEL reads as 1
		// even with 3500 kills.
		var log = Play.Do("wait 0.2");
		Assert.Equal(1, PlayerPrefs.GetInt("LEVEL"));
		Assert.Equal(0.1, log.At("text statistics: Follow us"), 1);
		Play.Do("wait 40");
		Assert.Equal(1.36 - 0.1 / 15, GameObject.Find("statistics").transform.position.x, 2);
	}

	[Theory]
	[InlineData(9, 1, 1, 1, "the M9. You shot 9")]
	[InlineData(1, 9, 1, 1, "the AK-47. You shot 9")]
	[InlineData(1, 1, 9, 1, "the M16. You shot 9")]
	[InlineData(1, 1, 1, 9, "the MP5. You shot 9")]
	[InlineData(9, 9, 1, 1, "the . You shot 0")]
	public void FavouriteWeaponIsTheOneShotMost(int m9, int ak47, int m16, int mp5, string text)
	{
		Host.Start("Main Menu");
		PlayerPrefs.SetInt("shots", 12);
		foreach ((string key, int shots) in new[] { ("shotsM9", m9), ("shotsAK47", ak47), ("shotsM16", m16), ("shotsMP5", mp5) })
			PlayerPrefs.SetInt(key, shots);
		// In the 9 and 9 tie the expected text has an empty weapon name and 0 shots.
		Assert.Contains(text, Play.Do("wait 72").Last(l => l.Contains("text statistics")));
	}

	[Fact]
	public void ResetZeroesEveryLifetimeKey()
	{
		string[] keys = { "z_Killed", "shots", "r_shots", "shotsM9", "shotsAK47", "shotsMP5", "shotsM16", "M9", "M16", "AK47", "MP5", "LEVEL" };
		Host.Start("reset");
		foreach (string key in keys)
			PlayerPrefs.SetInt(key, 5);
		Play.Do("wait 0.1");
		// The -1 default means the keys must be written as 0, not removed.
		Assert.All(keys, key => Assert.Equal(0, PlayerPrefs.GetInt(key, -1)));
	}
}
