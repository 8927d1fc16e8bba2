/*
 * Checks the zombie round. Round starts the scene and sets difficulty, weapon and perk, then each
 * test drives it with waits, shots ("fire" prefab, source, target) and presses. It asserts on
 * zombie and player counts, positions, shared statics such as the fence life and perk score,
 * preferences and log stamps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
	/// <summary>
	/// The defaults give an M9 round with no perk.
	/// </summary>
	static void Round(string difficulty, string weapon = "M9", string perk = "")
	{
		Host.Start("PROJECT");
		PlayerPrefs.SetString("Difficulty", difficulty);
		PlayerPrefs.SetString("Weapon", weapon);
		PlayerPrefs.SetString("Perk", perk);
	}

	static int Zombies()
	{
		return Engine.Scene.Count(g => g.tag == "zombie");
	}

	[Fact]
	public void TheRoundCountsDownThenSendsWaves()
	{
		Round("Easy");
		PlayerPrefs.SetInt("z_Killed", 57);
		var log = Play.Do("wait 6");
		Assert.Equal("True", PlayerPrefs.GetString("Win"));
		// The countdown texts come a second apart from 0 s and the music starts at once. The start
		// text and sound come at 5 s.
		foreach ((string line, double time) in new[] { ("text HUD: Starting in 3", 0), ("text HUD: Starting in 2", 1), ("text HUD: Starting in 1", 2),
			("audio spawner: initialMusic", 0), ("audio spawner: initialAudio", 5), ("text HUD: Started", 5) })
			Assert.Equal(time, log.At(line), 1);
		Assert.Equal(3, Zombies());
		Assert.Equal(new Vector3(0, 0, 0).ToString(), GameObject.Find("PLAYER_M9(Clone)").transform.position.ToString());
		log = Play.Do("wait 26.9");
		// The log writes the HUD's line breaks as " | ". Wave 1 shows near 7 s, and by 32.9 s
		// seven zombies are up and the HUD reads wave 2.
		Assert.Equal(7, log.At("text HUD: Kills:               0 | Resistance: 100 % | Wave 1 | Perk not available"), 1);
		Assert.Equal(7, Zombies());
		Assert.Equal("Kills:               0\nResistance: 100 %\nWave 2\nPerk not available", Play.Text("HUD"));
		Assert.Equal(0, PlayerPrefs.GetInt("KillsPartida"));
	}

	[Theory]
	[InlineData("Medium", "AK47", 5, 1)]
	[InlineData("", "Knife", 0, 0)]
	public void DifficultyPicksTheWavesAndWeaponThePlayer(string difficulty, string weapon, int zombies, int players)
	{
		// Knife and an empty difficulty give no player and no zombies.
		Round(difficulty, weapon);
		Play.Do("wait 6");
		Assert.Equal(zombies, Zombies());
		Assert.Equal(players, Engine.Scene.Count(g => g.tag == "Player"));
	}

	[Fact]
	public void ZombiesDieOfBulletsAndLeaveACorpse()
	{
		Round("Easy");
		// Though set after the start, this preference must reach the zombie up by 7.1 s. The fresh
		// round below, without it, expects the self-illuminated shader.
		PlayerPrefs.SetInt("ShaderPref", 1);
		Play.Do("wait 7.1");
		Assert.Equal("Diffuse", GameObject.Find("body").renderer.material.shader.name);
		// On Easy, three hits leave a regular zombie standing and the fourth kills it, so r_shots
		// reads 4.
		Play.Do(Play.Fire(3, "bullet", "Player", "zombie_regular(Clone)"));
		Play.Do("wait 1");
		Assert.True(Play.Alive("zombie_regular(Clone)"));
		Play.Do(Play.Fire(1, "bullet", "Player", "zombie_regular(Clone)"));
		Play.Do("wait 1");
		Assert.False(Play.Alive("zombie_regular(Clone)"));
		Assert.Equal(new Vector3(10, 0, 40).ToString(), GameObject.Find("corpse(Clone)").transform.position.ToString());
		Assert.Equal(4, PlayerPrefs.GetInt("r_shots"));
		Assert.Equal(1, PlayerPrefs.GetInt("KillsPartida"));
		Assert.StartsWith("Kills:               1\n", Play.Text("HUD"));
		Round("Easy");
		Play.Do("wait 0.1", "fire zombie_fat middle Player");
		Assert.Equal("Self-Illumin/VertexLit", GameObject.Find("body").renderer.material.shader.name);
	}

	[Theory]
	[InlineData("zombie_regular", "Hard", "", 8)]
	[InlineData("zombie_fat", "Medium", "", 6)]
	[InlineData("zombie_strong", "Easy", "", 6)]
	[InlineData("zombiefat_Boss", "Medium", "", 24)]
	[InlineData("zombiefat_Boss", "Easy", "instaKill", 5)]
	public void EachKindHasItsHealth(string kind, string difficulty, string perk, int hits)
	{
		// Score 15 is set in every case so the perk can be pressed. hits - 1 bullets must leave
		// the zombie alive and one more kill it: for example, 8 for a regular zombie on Hard
		// against 4 on Easy, and 5 for the boss on Easy with instaKill.
		Round(difficulty, perk: perk);
		Play.Do("wait 0.1", "fire " + kind + " middle Player");
		Perks.Score = 15;
		Play.Do("press perk");
		Play.Do(Play.Fire(hits - 1, "bullet", "Player", kind + "(Clone)"));
		Play.Do("wait 1");
		Assert.True(Play.Alive(kind + "(Clone)"));
		Play.Do(Play.Fire(1, "bullet", "Player", kind + "(Clone)"));
		Play.Do("wait 1");
		Assert.False(Play.Alive(kind + "(Clone)"));
	}

	[Fact]
	public void CorpseCountsAKillThenSinksAndGoes()
	{
		Round("Easy");
		PlayerPrefs.SetInt("z_Killed", 7);
		// The corpse adds one lifetime kill and one perk point. It sits at y 0 after about 4 s, is
		// near -1 two seconds later and is gone 2.1 s after that.
		Play.Do("wait 0.1", "fire corpse left Player", "wait 4");
		Assert.Equal(8, PlayerPrefs.GetInt("z_Killed"));
		Assert.Equal(1, Perks.Score);
		Assert.Equal(0, GameObject.Find("corpse(Clone)").transform.position.y, 2);
		Play.Do("wait 2");
		Assert.Equal(-1, GameObject.Find("corpse(Clone)").transform.position.y, 1);
		Play.Do("wait 2.1");
		Assert.False(Play.Alive("corpse(Clone)"));
	}

	[Fact]
	public void BulletsFlyUntilAZombieOrTheLimits()
	{
		Round("Easy");
		// The bullet is near z 49 at 0.48 s after firing and gone by 1.08 s. One aimed at a zombie
		// goes and leaves blood.
		Play.Do("wait 0.1", "fire bullet Player right", "wait 0.48");
		Assert.Equal(49, GameObject.Find("bullet(Clone)").transform.position.z, 0);
		Play.Do("wait 0.6");
		Assert.False(Play.Alive("bullet(Clone)"));
		Play.Do("fire zombie_fat middle Player", "fire bullet Player zombie", "wait 1");
		Assert.False(Play.Alive("bullet(Clone)"));
		Assert.True(Play.Alive("blood(Clone)"));
	}

	[Fact]
	public void ZombieProjectilesFlyFiveSeconds()
	{
		Round("Easy");
		Play.Do("wait 0.1", "fire enemyProjectile left Player", "wait 0.98");
		Assert.Equal(30, GameObject.Find("enemyProjectile(Clone)").transform.position.z, 0);
		Play.Do("wait 4.1");
		Assert.False(Play.Alive("enemyProjectile(Clone)"));
	}

	[Fact]
	public void FencesShareOneLifePool()
	{
		Round("Easy");
		// One hit on each fence draws from the same pool, 1000 to 987, shown as 98 % with the
		// fraction dropped.
		Play.Do("fire enemyProjectile left fence_left", "fire enemyProjectile_Boss right fence_right", "wait 7.1");
		Assert.Equal(987, wallLife.life);
		Assert.Contains("Resistance: 98 %", Play.Text("HUD"));
	}

	[Fact]
	public void AnEmptyPoolWrecksTheFenceAndRefills()
	{
		Round("Easy");
		// Only the hit fence is replaced, by a wreck at its place; the other stays drawn and the
		// pool refills to 1000.
		Play.Do(Play.Fire(105, "enemyProjectile_Boss", "left", "fence_left"));
		Play.Do("wait 3.2");
		Assert.False(Play.Alive("fence_left"));
		Assert.True(GameObject.Find("fence_right").renderer.enabled);
		Assert.Equal(new Vector3(-10, 0, 10).ToString(), GameObject.Find("fence_destroyed(Clone)").transform.position.ToString());
		Assert.Equal(1000, wallLife.life);
	}

	[Fact]
	public void TheWreckedFenceEndsTheRound()
	{
		Round("Easy");
		var log = Play.Do("wait 0.1", "fire fence_destroyed left Player", "wait 1.1");
		Assert.Equal("False", PlayerPrefs.GetString("Win"));
		// "> fire" is the logged command, and the died scene must follow it by about a second.
		Assert.Equal(1, log.At("scene died") - log.At("> fire"), 1);
	}

	[Fact]
	public void APerkInUseAddsItsDamage()
	{
		Round("Easy", perk: "extraDamage");
		Play.Do("wait 7.1");
		// Score 15 enables the perk once. With extraDamage, two bullets kill a regular zombie
		// instead of four, and after 9.5 s and another press the perk is off and unavailable.
		Perks.Score = 15;
		Play.Do("wait 0.1");
		Assert.EndsWith("Perk enabled (1x)", Play.Text("HUD"));
		Play.Do("press perk");
		Assert.True(Perks.perkInUse);
		Play.Do(Play.Fire(2, "bullet", "Player", "zombie_regular(Clone)"));
		Play.Do("wait 1");
		Assert.False(Play.Alive("zombie_regular(Clone)"));
		Play.Do("wait 9.5", "press perk");
		Assert.False(Perks.perkInUse);
		Assert.EndsWith("Perk not available", Play.Text("HUD"));
	}

	[Fact]
	public void SlowMoIsFreeAndHalvesTime()
	{
		Round("Easy", perk: "slowMo");
		// slowMo starts at score 0, halving the time scale until about 20 s later.
		Play.Do("wait 0.1", "press perk");
		Assert.True(Perks.perkInUse);
		Assert.Equal(0.5f, Time.timeScale);
		Play.Do("wait 20.1");
		Assert.False(Perks.perkInUse);
		Assert.Equal(1f, Time.timeScale);
	}

	[Theory]
	[InlineData("M9", "inAim", "offAim")]
	[InlineData("M16", "ak47_inAim", "ak47_offAim")]
	public void SightAimsAndLetsTheAimGo(string weapon, string inAim, string offAim)
	{
		Round("Easy", weapon);
		// walkSpeed is 0 while aiming starts, 1 by 0.32 s after the press, and 0 again after
		// letting go. The M16 uses the ak47 animations.
		var log = Play.Do("wait 0.1", "press sight", "wait 0.28");
		Assert.True(log.Has("animation gunCamera: " + inAim));
		Assert.Equal(0, PlayerPrefs.GetInt("walkSpeed"));
		Play.Do("wait 0.04");
		Assert.Equal(1, PlayerPrefs.GetInt("walkSpeed"));
		log = Play.Do("press sight", "wait 0.4");
		Assert.True(log.Has("animation gunCamera: " + offAim));
		Assert.Equal(0, PlayerPrefs.GetInt("walkSpeed"));
	}

	[Fact]
	public void TheDoorOpensAndClosesFromInsideItsTrigger()
	{
		Round("Easy");
		var log = Play.Do("wait 0.1", "press action");
		Assert.False(log.Has("Door is now"));
		log = Play.Do("move Player door", "press action", "press action");
		Assert.True(log.Has("box: Press ACTION button"));
		Assert.True(log.At("animation door_leaf: Open") < log.At("animation door_leaf: Close"));
		Assert.True(log.At("print: Door is now open") < log.At("print: Door is now close"));
	}

	[Fact]
	public void AStuckPlayerRestartsThreeTimesThenGoesToTheMenu()
	{
		Round("Easy");
		var log = Play.Do("wait 0.1");
		// Each returned log holds everything since the start, so four PROJECT loads are the start
		// plus three restarts. The fourth time the player is stuck, the round goes to the main
		// menu instead.
		for (int i = 0; i < 4; i++)
			log = Play.Do("move Player bug", "wait 3.1");
		Assert.Equal(3, log.Count(l => l.Contains("text bugText: A bug has been detected. Restarting level.")));
		Assert.Equal(4, log.Count(l => l.EndsWith("scene PROJECT")));
		Assert.True(log.Has("text bugText: Please, report this problem. Going back to menu."));
		Assert.EndsWith("scene Main Menu", log.Last(l => l.Contains("scene")));
	}
}
