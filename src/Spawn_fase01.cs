/*
 * Runs one level: at scene start it reads saved settings from PlayerPrefs, instantiates the player
 * prefab for the saved weapon, shows a countdown on a GUIText, and then starts one of two timed
 * coroutines that instantiate enemy prefabs at marker objects over twenty waves. Each frame,
 * Update copies perk state from Perks and builds a perk message. Once the spawn coroutine sets
 * hasStarted, Update also writes kills, wall resistance and the current wave to the same GUIText.
 * Starting, the spawn coroutines and Update all share the text field and the Wave and hasStarted
 * fields. The countdown text is overwritten only after hasStarted becomes true.
 */
using System.Collections;
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Spawn_fase01 : MonoBehaviour
{
	/// <summary>
	/// Enemy prefabs passed to SpawnAt. The plain, _alt and zombiefat_Boss variants are only ever
	/// chosen by the fixed wave scripts below, never at random.
	/// </summary>
	public GameObject zombie_regular;
	
	public GameObject zombie_fat;
	
	public GameObject zombie_strong;
	
	public GameObject zombiefat_Boss;
	
	public GameObject zombie_regular_alt;
	
	public GameObject zombie_fat_alt;
	
	public GameObject zombie_strong_alt;
	
	/// <summary>
	/// Scene markers for spawning. SpawnAt takes position from one marker and rotation from
	/// another, so these five serve as both spawn points and facings.
	/// </summary>
	public GameObject right;
	
	public GameObject middle;
	
	public GameObject left;
	
	public GameObject left_alt;
	
	public GameObject right_alt;
	
	/// <summary>
	/// Player spawn marker; Start instantiates the chosen weapon prefab at its position and
	/// rotation.
	/// </summary>
	public GameObject playerPosition;
	
	/// <summary>
	/// Shared display. Starting writes the countdown, the spawn coroutines write "Started", and
	/// Update overwrites both with the HUD once hasStarted is true.
	/// </summary>
	public GUIText text;
	
	/// <summary>
	/// Stays false during the countdown and for two seconds after the first wave. While it is
	/// false, Update skips the HUD text and does not refresh Kills.
	/// </summary>
	public bool hasStarted;
	
	/// <summary>
	/// Declared as object, so the weapon checks in Start go through
	/// RuntimeServices.EqualityOperator rather than a typed string comparison.
	/// </summary>
	public object Weapon;
	
	/// <summary>
	/// Stays 0 until the first wave. It is then set to 1 through 20 by whichever spawn coroutine
	/// runs, always after that wave's enemies are instantiated.
	/// </summary>
	public int Wave;
	
	public string Difficulty;
	
	/// <summary>
	/// Baseline of the saved z_Killed counter taken at Start. Update subtracts it from Kills to get
	/// the kills made in this session.
	/// </summary>
	public int TotalKills;
	
	/// <summary>
	/// Latest z_Killed value. It is refreshed only while hasStarted is true, so it stays 0 before
	/// then.
	/// </summary>
	public int Kills;
	
	public bool perkInUse;
	
	public string perkMessage;
	
	/// <summary>
	/// Number of perk uses shown in the message, computed in Update from Perks.Score.
	/// </summary>
	public int score;
	
	public string perk;
	
	public GameObject PLAYER_M9;
	
	public GameObject PLAYER_AK47;
	
	public GameObject PLAYER_M16;
	
	public GameObject PLAYER_MP5;
	
	public AudioClip initialAudio;
	
	public AudioClip initialMusic;
	
	public virtual void Start()
	{
		// Runs before anything else in Start, so the Win key already holds the string "True" when
		// the level begins.
		PlayerPrefs.SetString("Win", "True");
		// Read before any kills happen here. Because z_Killed only grows during play, Kills -
		// TotalKills in Update counts just this session's kills.
		TotalKills = PlayerPrefs.GetInt("z_Killed");
		// The coroutine runs at once up to its first yield, so only the countdown text is set
		// here. Difficulty is assigned on the following lines and is not checked until five
		// seconds later, which is why this call can come before those reads.
		StartCoroutine(Starting());
		PlayerPrefs.SetInt("Menu", 0);
		Weapon = PlayerPrefs.GetString("Weapon");
		Difficulty = PlayerPrefs.GetString("Difficulty");
		perk = PlayerPrefs.GetString("Perk");
		// The initial music plays during the countdown; Starting later swaps the clip to
		// initialAudio on the same AudioSource.
		audio.clip = initialMusic;
		audio.Play();
		// The four checks are independent, and at most one can match because the strings differ.
		// An empty or unrecognised Weapon value instantiates no player at all.
		if (RuntimeServices.EqualityOperator(Weapon, "M9"))
		{
			UnityEngine.Object.Instantiate(PLAYER_M9, playerPosition.transform.position, playerPosition.transform.rotation);
		}
		if (RuntimeServices.EqualityOperator(Weapon, "AK47"))
		{
			UnityEngine.Object.Instantiate(PLAYER_AK47, playerPosition.transform.position, playerPosition.transform.rotation);
		}
		if (RuntimeServices.EqualityOperator(Weapon, "M16"))
		{
			UnityEngine.Object.Instantiate(PLAYER_M16, playerPosition.transform.position, playerPosition.transform.rotation);
		}
		if (RuntimeServices.EqualityOperator(Weapon, "MP5"))
		{
			UnityEngine.Object.Instantiate(PLAYER_MP5, playerPosition.transform.position, playerPosition.transform.rotation);
		}
	}
	
	public virtual void Update()
	{
		// Perks.perkInUse is copied each frame into this instance's field; Update itself does not
		// read it again.
		perkInUse = Perks.perkInUse;
		// Integer division, so every 15 points of Perks.Score gives one use. For example, Score 44
		// gives 2 and Score 14 gives 0.
		score = Perks.Score / 15;
		// For every perk except slowMo, the message depends on score. Because score is an int,
		// exactly one of the two checks below matches; a zero or negative score shows "not
		// available".
		if (perk != "slowMo")
		{
			if (score > 0)
			{
				// With score 2 this builds "Perk enabled (2x)".
				perkMessage = "Perk enabled ("+score+"x)";
			}
			if (score < 1)
			{
				perkMessage = "Perk not available";
			}
		}
		// slowMo always reports "Perk available", regardless of score.
		if (perk == "slowMo")
		{
			perkMessage = "Perk available";
		}
		// Before the spawn coroutine sets hasStarted, the countdown or "Started" text stays on
		// screen untouched.
		if (hasStarted)
		{
			// Waves 1 to 19 use the plain HUD line. Wave 0 never reaches here, because hasStarted
			// is only set after Wave = 1.
			if (Wave < 20)
			{
				// Kills come from scoreScript.score, not from the Kills field. Resistance is
				// wallLife.life divided by 10, so a life of 1000 is shown as 100 %.
				text.text = "Kills:               "+scoreScript.score+"\nResistance: "+wallLife.life/10+" %"+"\nWave "+Wave+"\n"+perkMessage;
			}
			// Wave 20 is the last value any spawn coroutine assigns, so once it is reached this
			// text stays for the rest of the level.
			if (Wave == 20)
			{
				text.text = "Kills:               "+scoreScript.score+"\nResistance: "+wallLife.life/10+" %"+"\nWave "+Wave+". Max level reached.\n"+perkMessage;
			}
			// Refreshed only after the start, which keeps Kills at 0 during the countdown.
			Kills = PlayerPrefs.GetInt("z_Killed");
		}
		// Written every frame, including before hasStarted. At that point Kills is still 0, so
		// with a saved TotalKills of 120 the stored value is -120 until the first refresh. After
		// that, a z_Killed of 135 gives 15.
		PlayerPrefs.SetInt("KillsPartida", Kills - TotalKills);
	}
	
	public virtual IEnumerator Starting()
	{
		// Three one-second steps and a final two-second step, so the spawn coroutine starts five
		// seconds after Start.
		text.text = "Starting in 3";
		yield return new WaitForSeconds(1);
		text.text = "Starting in 2";
		yield return new WaitForSeconds(1);
		text.text = "Starting in 1";
		yield return new WaitForSeconds(1);
		text.text = "Starting";
		yield return new WaitForSeconds(2);
		// Replaces the music started in Start; the AudioSource plays only one clip at a time.
		audio.clip = initialAudio;
		audio.Play();
		// Only Easy, Medium and Hard start spawning. Any other Difficulty value, including an
		// empty one, starts no coroutine. Then hasStarted never becomes true, and the text stays
		// at "Starting".
		if (Difficulty == "Easy")
		{
			StartCoroutine(easySpawn());
		}
		// Medium and Hard share mediumSpawn, so they produce exactly the same waves.
		if (Difficulty == "Medium" || Difficulty == "Hard")
		{
			StartCoroutine(mediumSpawn());
		}
	}
	
	/// <summary>
	/// Position comes from spot and rotation from facing. This lets an enemy appear at one marker,
	/// such as right_alt, while taking the rotation of another, such as right.
	/// </summary>
	private void SpawnAt(GameObject prefab, GameObject spot, GameObject facing)
	{
		UnityEngine.Object.Instantiate(prefab, spot.transform.position, facing.transform.rotation);
	}
	
	/// <summary>
	/// Instantiates a fixed list of enemies per wave, sets Wave, then waits a fixed time. Enemies
	/// are never removed here and the waits do not depend on kills, so later waves add to whatever
	/// is still alive. Wave 1 has 3 enemies and each wave up to wave 10 adds one more.
	/// </summary>
	public virtual IEnumerator easySpawn()
	{
		// Stays visible for the two-second wait below, until hasStarted lets Update overwrite it.
		text.text = "Started";
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_strong, middle, middle);
		// Set after the spawns, so the HUD never shows a wave number whose enemies do not exist
		// yet.
		Wave = 1;
		// Waits two seconds before enabling the HUD, then 25 more, so wave 2 arrives 27 seconds
		// after wave 1.
		yield return new WaitForSeconds(2);
		hasStarted = true;
		yield return new WaitForSeconds(25);
		
		SpawnAt(zombie_fat, right_alt, right);
		SpawnAt(zombie_regular, left_alt, left);
		SpawnAt(zombie_strong, right, middle);
		SpawnAt(zombie_fat, middle, right);
		Wave = 2;
		// Waves 2 to 5 are each followed by a 30-second wait.
		yield return new WaitForSeconds(30);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, left, left);
		Wave = 3;
		yield return new WaitForSeconds(30);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat, middle, right);
		Wave = 4;
		yield return new WaitForSeconds(30);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_strong_alt, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, right, left);
		SpawnAt(zombie_fat, middle, right);
		// Wave 5 is the first wave to include zombiefat_Boss, with one instance at left facing
		// like right.
		SpawnAt(zombiefat_Boss, left, right);
		Wave = 5;
		yield return new WaitForSeconds(30);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong, left, right);
		Wave = 6;
		// The gap grows to 35 seconds after waves 6 to 8.
		yield return new WaitForSeconds(35);
		
		SpawnAt(zombie_strong_alt, right_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular_alt, middle, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		Wave = 7;
		yield return new WaitForSeconds(35);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, middle, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, right);
		Wave = 8;
		yield return new WaitForSeconds(35);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, left);
		SpawnAt(zombie_regular_alt, middle, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_fat, right_alt, right);
		SpawnAt(zombie_fat, left_alt, right);
		Wave = 9;
		// From wave 9 the gap is 40 seconds, through wave 12.
		yield return new WaitForSeconds(40);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular_alt, left, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, right);
		// Wave 10 has 12 enemies in total, two of them zombiefat_Boss, at right and middle.
		SpawnAt(zombiefat_Boss, right, right);
		SpawnAt(zombiefat_Boss, middle, right);
		Wave = 10;
		yield return new WaitForSeconds(40);
		
		// Wave 11 also has 12 spawns, breaking the one-per-wave growth of the earlier waves. Wave
		// 12 then jumps to 14.
		SpawnAt(zombie_strong_alt, right_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, left);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_regular_alt, middle, right);
		SpawnAt(zombie_strong, middle, right);
		Wave = 11;
		yield return new WaitForSeconds(40);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, left, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_strong, left_alt, right);
		SpawnAt(zombie_regular_alt, middle, right);
		SpawnAt(zombie_strong_alt, middle, right);
		// Both spot and facing are right here, so this instance takes the right marker's full
		// transform.
		SpawnAt(zombie_fat_alt, right, right);
		SpawnAt(zombie_regular, left, right);
		Wave = 12;
		yield return new WaitForSeconds(40);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_strong, left, right);
		Wave = 13;
		// From wave 13 onward every gap is 45 seconds, through the wait after wave 19.
		yield return new WaitForSeconds(45);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, left);
		SpawnAt(zombie_regular, middle, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		Wave = 14;
		yield return new WaitForSeconds(45);
		
		SpawnAt(zombie_strong_alt, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, right_alt, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, right_alt, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular_alt, right_alt, right);
		// Wave 15 has 17 enemies, including three zombiefat_Boss at left, left_alt and middle.
		SpawnAt(zombiefat_Boss, left, right);
		SpawnAt(zombiefat_Boss, left_alt, right);
		SpawnAt(zombiefat_Boss, middle, right);
		Wave = 15;
		yield return new WaitForSeconds(45);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular_alt, right_alt, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, right_alt, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_strong_alt, left_alt, right);
		Wave = 16;
		yield return new WaitForSeconds(45);
		
		SpawnAt(zombie_strong_alt, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular_alt, right_alt, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, right_alt, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_strong, left_alt, right);
		// This instance faces like left although it spawns at middle, unlike most middle spawns in
		// this wave, which face like right.
		SpawnAt(zombie_fat_alt, middle, left);
		Wave = 17;
		yield return new WaitForSeconds(45);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, left);
		SpawnAt(zombie_regular, right_alt, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, right_alt, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular_alt, right_alt, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_strong_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, left);
		// Wave 18 has 20 spawns, and wave 19 below also has 20.
		SpawnAt(zombie_regular, middle, right);
		Wave = 18;
		yield return new WaitForSeconds(45);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, left);
		SpawnAt(zombie_regular, right_alt, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, right_alt, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular_alt, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_strong_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, left);
		SpawnAt(zombie_regular, middle, right);
		Wave = 19;
		// The last wait. Wave 20 below has no wait after it, so the coroutine ends once Wave is
		// set.
		yield return new WaitForSeconds(45);
		
		SpawnAt(zombie_strong_alt, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular_alt, right_alt, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular_alt, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, right_alt, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular_alt, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, right);
		// Wave 20 has 21 enemies, ending with four zombiefat_Boss at left_alt, middle, left and
		// right.
		SpawnAt(zombiefat_Boss, left_alt, right);
		SpawnAt(zombiefat_Boss, middle, left);
		SpawnAt(zombiefat_Boss, left, right);
		SpawnAt(zombiefat_Boss, right, right);
		// Final value of Wave. Update then switches to the "Max level reached" text, and no
		// further spawning happens.
		Wave = 20;
	}
	
	/// <summary>
	/// Uses the same timing as easySpawn: a two-second wait before hasStarted, then waits of 25,
	/// 30, 35, 40 and 45 seconds at the same wave numbers. The waves contain more enemies, starting
	/// with 5 in wave 1.
	/// </summary>
	public virtual IEnumerator mediumSpawn()
	{
		text.text = "Started";
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_strong, middle, middle);
		// The two extra spawns over easy wave 1 use the alt markers but face like right and left.
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		Wave = 1;
		yield return new WaitForSeconds(2);
		// Set at the same point as in easySpawn, so the HUD appears two seconds after the first
		// spawns regardless of difficulty.
		hasStarted = true;
		yield return new WaitForSeconds(25);
		
		// Wave 2 has 7 spawns, three of them zombie_strong facing like right.
		SpawnAt(zombie_fat, right_alt, right);
		SpawnAt(zombie_regular, left_alt, left);
		SpawnAt(zombie_strong, right, middle);
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_strong_alt, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, right_alt, right);
		Wave = 2;
		yield return new WaitForSeconds(30);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_fat, middle, right);
		Wave = 3;
		yield return new WaitForSeconds(30);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular_alt, right, middle);
		Wave = 4;
		yield return new WaitForSeconds(30);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_strong_alt, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, right, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular_alt, middle, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		// Wave 5 here has two zombiefat_Boss, at left and right, against one in easy mode.
		SpawnAt(zombiefat_Boss, left, right);
		SpawnAt(zombiefat_Boss, right, right);
		Wave = 5;
		yield return new WaitForSeconds(30);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, middle, right);
		Wave = 6;
		// Same 35-second gap as easy mode after waves 6 to 8.
		yield return new WaitForSeconds(35);
		
		SpawnAt(zombie_strong_alt, right_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular_alt, middle, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_fat, right_alt, right);
		SpawnAt(zombie_fat, left_alt, right);
		Wave = 7;
		yield return new WaitForSeconds(35);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, middle, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, right);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular_alt, left, right);
		SpawnAt(zombie_strong, left, right);
		Wave = 8;
		yield return new WaitForSeconds(35);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, left);
		SpawnAt(zombie_regular_alt, middle, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_fat, right_alt, right);
		SpawnAt(zombie_fat, left_alt, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_strong_alt, middle, right);
		Wave = 9;
		yield return new WaitForSeconds(40);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_strong, left_alt, right);
		SpawnAt(zombie_regular_alt, middle, right);
		SpawnAt(zombie_strong_alt, middle, right);
		// Wave 10 has four zombiefat_Boss. Two of them use right for both spot and facing, so both
		// are placed at the same point with the same rotation.
		SpawnAt(zombiefat_Boss, right, right);
		SpawnAt(zombiefat_Boss, middle, right);
		SpawnAt(zombiefat_Boss, right, right);
		SpawnAt(zombiefat_Boss, left_alt, right);
		Wave = 10;
		yield return new WaitForSeconds(40);
		
		SpawnAt(zombie_strong_alt, right_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, left);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_regular_alt, middle, right);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_strong, left_alt, right);
		SpawnAt(zombie_regular_alt, middle, right);
		SpawnAt(zombie_strong_alt, middle, right);
		Wave = 11;
		// Wave 11 has 16 spawns and no zombiefat_Boss.
		yield return new WaitForSeconds(40);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, left, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_strong, left_alt, right);
		SpawnAt(zombie_regular_alt, middle, right);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat_alt, right, right);
		SpawnAt(zombie_regular, left, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong, middle, right);
		Wave = 12;
		// Wave 12 has 18 spawns, and wave 13 below also has 18.
		yield return new WaitForSeconds(40);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong_alt, left, right);
		Wave = 13;
		// From here each gap is 45 seconds, as in easySpawn.
		yield return new WaitForSeconds(45);
		
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, left);
		SpawnAt(zombie_regular, middle, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular_alt, right_alt, right);
		Wave = 14;
		yield return new WaitForSeconds(45);
		
		SpawnAt(zombie_strong_alt, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular, right_alt, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, right_alt, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular_alt, right_alt, right);
		// Wave 15 ends with five zombiefat_Boss; the last two share the right marker for both
		// position and rotation.
		SpawnAt(zombiefat_Boss, left, right);
		SpawnAt(zombiefat_Boss, left_alt, right);
		SpawnAt(zombiefat_Boss, middle, right);
		SpawnAt(zombiefat_Boss, right, right);
		SpawnAt(zombiefat_Boss, right, right);
		Wave = 15;
		yield return new WaitForSeconds(45);
		
		// Wave 16 has 22 spawns, and wave 17 below also has 22.
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular_alt, right_alt, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, right_alt, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, right_alt, left);
		SpawnAt(zombie_fat, middle, right);
		Wave = 16;
		yield return new WaitForSeconds(45);
		
		SpawnAt(zombie_strong_alt, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular_alt, right_alt, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, right_alt, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right_alt, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_strong, left_alt, right);
		SpawnAt(zombie_fat_alt, middle, left);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_fat, middle, left);
		Wave = 17;
		yield return new WaitForSeconds(45);
		
		// Wave 18 is the largest regular wave here, with 29 spawns and no zombiefat_Boss.
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, left);
		SpawnAt(zombie_regular, right_alt, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat, left, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, right_alt, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular_alt, right_alt, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_strong_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, left);
		SpawnAt(zombie_regular, middle, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_strong_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, left);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, right_alt, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular_alt, right_alt, right);
		Wave = 18;
		yield return new WaitForSeconds(45);
		
		// Wave 19 has 19 spawns, fewer than wave 18. Enemies still alive from wave 18 remain in
		// play.
		SpawnAt(zombie_strong, right_alt, right);
		SpawnAt(zombie_fat_alt, left_alt, left);
		SpawnAt(zombie_regular, right_alt, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_regular_alt, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, right_alt, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular_alt, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_strong_alt, left_alt, right);
		SpawnAt(zombie_regular, middle, right);
		Wave = 19;
		yield return new WaitForSeconds(45);
		
		// Wave 20 is the largest burst here, with 40 instantiations and no wait afterwards, so the
		// coroutine ends when Wave becomes 20.
		SpawnAt(zombie_strong_alt, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular_alt, right_alt, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular_alt, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, right_alt, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular_alt, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		SpawnAt(zombie_regular_alt, left_alt, right);
		SpawnAt(zombie_fat, middle, right);
		// The next fifteen spawns repeat the first fifteen of this wave exactly, so each of those
		// markers receives two identical instances at the same point.
		SpawnAt(zombie_strong_alt, right_alt, right);
		SpawnAt(zombie_fat, left_alt, left);
		SpawnAt(zombie_regular_alt, right_alt, middle);
		SpawnAt(zombie_strong_alt, middle, right);
		SpawnAt(zombie_fat_alt, left, left);
		SpawnAt(zombie_fat, middle, right);
		SpawnAt(zombie_regular_alt, right, right);
		SpawnAt(zombie_strong_alt, left, right);
		SpawnAt(zombie_regular, left_alt, right);
		SpawnAt(zombie_regular, right, middle);
		SpawnAt(zombie_strong, middle, right);
		SpawnAt(zombie_fat, right_alt, left);
		SpawnAt(zombie_fat_alt, middle, right);
		SpawnAt(zombie_regular_alt, right_alt, right);
		SpawnAt(zombie_strong, left, right);
		// Eight zombiefat_Boss close the level. left_alt, middle and left are each used twice, and
		// middle is the spot for two instances that both face like left.
		SpawnAt(zombiefat_Boss, left_alt, right);
		SpawnAt(zombiefat_Boss, middle, left);
		SpawnAt(zombiefat_Boss, left, right);
		SpawnAt(zombiefat_Boss, right, right);
		SpawnAt(zombiefat_Boss, left_alt, right);
		SpawnAt(zombiefat_Boss, middle, left);
		SpawnAt(zombiefat_Boss, left, right);
		SpawnAt(zombiefat_Boss, right_alt, right);
		// Final value, as in easySpawn. The HUD then shows "Max level reached", and Wave is not
		// changed again.
		Wave = 20;
	}
}
