// The example host's scenes, in build order: the objects each scene holds, built in code, with
// the inspector's wiring. Names and tags are those that the scripts look for.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Host
{
	/// <summary>
	/// Build runs the entry for the scene after adding a Main Camera at the origin, so every name
	/// in Host's order needs one here. The inspector pass that follows fills only null AudioClip,
	/// AnimationClip and GameObject fields of MonoBehaviours, so GUIText, Light and other
	/// references are set here by hand.
	/// </summary>
	static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>
	{
		["Main Menu"] = () =>
		{
			Add<Level_Manager>(Obj("Level Manager"));
			// Inactive, so Find and the scene skip it, yet a GameObject field named mainMenu still
			// gets it: the inspector pass searches every object made, live or not.
			Obj("mainMenu").SetActive(false);
			GameObject statistics = Obj("statistics");
			Add<GUIText>(statistics);
			Add<menu_Statistics>(statistics);
			// The first button sits at (-330, 180, 10). Clicking it puts the mouse at (70, 420),
			// and the camera's ray then starts at (-330, 180, 0) and runs along +z into the box.
			Buttons("Ixtarel Studios", "Main Menu");
			GameObject ce = Obj("ce");
			Add<badges>(ce);
			Add<AudioSource>(ce);
			foreach (string badge in "ak47 ak47_unlock mp5 mp5_unlock m16 m16_unlock m9 m9_unlock zombieSlayer".Split(' '))
				Add<Renderer>(Obj(badge, parent: ce));
		},
		["firstTime"] = () =>
		{
			GameObject choice = Obj("choice");
			firstTime_choice script = Add<firstTime_choice>(choice);
			Add<AudioSource>(choice);
			script.text = Add<GUIText>(choice);
			Buttons("self_illumin", "diffuse");
		},
		["configs"] = () =>
		{
			GameObject rig = Obj("rig");
			configs_Script script = Add<configs_Script>(rig);
			Add<Animation>(rig);
			Add<AudioSource>(rig);
			GameObject flashlight = Obj("flashlight");
			script.flashlight = Add<Light>(flashlight);
			Add<AudioSource>(flashlight);
			script.text = Add<GUIText>(Obj("heading"));
			script.levelText = Add<GUIText>(Obj("level"));
			Buttons("touch_map1", "touch_map2", "touch_map3", "slowMo", "extraDamage", "unlimitedAmmo", "instaKill",
				"touch_backToMap", "touch_m9", "touch_ak47", "touch_mp5", "touch_m16", "touch_notReady", "touch_door");
		},
		["async"] = () =>
		{
			GameObject loading = Obj("loading");
			Add<GUIText>(loading);
			Add<@async>(loading);
		},
		["PROJECT"] = Level,
		["bridge"] = Level,
		["house"] = Level,
		["died"] = () =>
		{
			Add<Level_Manager>(Obj("Level Manager"));
			GameObject results = Obj("results");
			Add<died_scene>(results);
			Add<GUIText>(results);
			Add<AudioSource>(results);
			Buttons("Main Menu", "Play Again", "rating");
		},
		["level1"] = () =>
		{
			// Triggers need a Rigidbody on one side and a trigger box on one side, so this solid
			// box reports only against trigger boxes such as porta; "move player porta" sets off
			// OnTriggerEnter.
			GameObject body = Obj("player", tag: "player");
			Add<Rigidbody>(body);
			Box(body, 1, 2, 1, false);
			Add<player>(body);
			Add<playerLife>(body);
			GameObject door = Obj("porta", -10, 0, 5, "porta");
			Box(door, 2, 2, 2, true);
			// These Animation components start with no clips, so Play on them logs the
			// could-not-be-found line unless a script adds a clip.
			GameObject door1 = Obj("door1", -10, 0, 6), door2 = Obj("door2", 10, 0, 6);
			Add<Animation>(door1);
			Add<Animation>(door2);
			Add<porta>(door).cr = door1;
			Add<boxTest>(door);
			Add<action>(Obj("switch")).porta1 = door2;
			Buttons("action", "Action");
			GameObject hud = Obj("HUD");
			Add<GUIText>(hud);
			Add<gui_playerLife>(hud);
			GameObject actionText = Obj("actionText");
			Add<GUIText>(actionText);
			Add<guiText>(actionText);
			Add<scoreScript>(Obj("score"));
			// Where built, the trigger box spans y -1 to 1 and the head's solid box spans y 1 to
			// 2, so they do not overlap; the head reports only to a moving trigger such as the
			// bullet.
			GameObject enemy = Obj("inimigo", 0, 0, 20, "zombie");
			Box(enemy, 2, 2, 2, true);
			Add<inimigo>(enemy).posicao_inimigo = enemy;
			GameObject head = Obj("head", 0, 1.5f, 20, parent: enemy);
			Box(head, 1, 1, 1, false);
			Add<headCollider>(head);
			GameObject gun = Obj("gun", 1, 0, 0);
			Add<aim>(gun);
			// Animation is not a MonoBehaviour, so the inspector pass never fills its clip.
			Add<Animation>(gun).clip = new AnimationClip { name = "clip", length = 1 };
			Bullet();
			Prefab("inimigo_morto");
		},
		["reset"] = () => Add<reset_stats>(Obj("reset")),
	};

	/// <summary>PROJECT, bridge and house: one level layout under three names.</summary>
	static void Level()
	{
		GameObject spawner = Obj("spawner");
		Spawn_fase01 spawn = Add<Spawn_fase01>(spawner);
		Add<AudioSource>(spawner);
		spawn.text = Add<GUIText>(Obj("HUD"));
		Add<Perks>(Obj("Perks"));
		Add<scoreScript>(Obj("score"));
		Obj("playerPosition");
		// Each spawn point faces the origin: left, at (-10, 0, 40), looks along (10, 0, -40).
		foreach ((string name, float x, float z) in new[] { ("left", -10f, 40f), ("middle", 0f, 40f), ("right", 10f, 40f), ("left_alt", -10f, 50f), ("right_alt", 10f, 50f) })
			Obj(name, x, 0, z).transform.rotation = Quaternion.LookRotation(new Vector3(-x, 0, -z));
		foreach ((string name, float x) in new[] { ("fence_left", -10f), ("fence_right", 10f) })
		{
			GameObject fence = Obj(name, x, 0, 10);
			Add<wallLife>(fence);
			Add<Renderer>(fence);
			Box(fence, 8, 4, 1, true);
		}
		// The box spans x and y from -500 to 500 and z from 95 to 105.
		Box(Obj("Limits", 0, 0, 100, "Limits"), 1000, 1000, 10, true);
		GameObject door = Obj("door", 30);
		Box(door, 4, 4, 4, true);
		GameObject leaf = Obj("door_leaf", 30, parent: door);
		Add<Animation>(leaf);
		Add<colliderAction>(door).door = leaf;
		GameObject bug = Obj("bug", 0, -50);
		Box(bug, 10, 10, 10, true);
		Add<reloadLevel>(bug).text = Add<GUIText>(Obj("bugText", 0, -50, parent: bug));

		// Prefabs.
		GameObject corpse = Prefab("corpse");
		Add<destroyCorpses>(corpse);
		foreach (string kind in new[] { "zombie_regular", "zombie_fat", "zombie_strong", "zombiefat_Boss", "zombie_regular_alt", "zombie_fat_alt", "zombie_strong_alt" })
		{
			GameObject zombie = Prefab(kind, "zombie");
			Box(zombie, 2, 2, 2, true);
			Add<Animation>(zombie);
			// dynamic lets the four life scripts take the same four fields by name at run time.
			// The _alt kinds reuse their base kind's script, and any other kind gets the boss
			// script.
			dynamic life = kind.Replace("_alt", "") switch
			{
				"zombie_regular" => Add<zombieLife_regular>(zombie),
				"zombie_fat" => Add<zombieLife_fat>(zombie),
				"zombie_strong" => Add<zombieLife_strong>(zombie),
				_ => (MonoBehaviour)Add<zombiefatLife_Boss>(zombie),
			};
			// Instantiate points fields at the clone's own parts, so each spawned zombie's
			// posicao_inimigo, zombieToDestroy and zombieRender name that zombie and its body.
			// inimigo_morto lies outside the tree, so it keeps the corpse prefab.
			life.inimigo_morto = corpse;
			life.posicao_inimigo = zombie;
			life.zombieToDestroy = zombie;
			life.zombieRender = Obj("body", parent: zombie);
			Add<Renderer>(life.zombieRender);
		}
		Bullet();
		foreach (string tag in new[] { "enemyProjectile", "enemyProjectile_Boss" })
		{
			GameObject projectile = Prefab(tag, tag);
			Add<Rigidbody>(projectile);
			Box(projectile, .5f, .5f, .5f, true);
			Add<zombieAttack_move>(projectile);
		}
		Add<go_to_died>(Prefab("fence_destroyed"));
		foreach (string weapon in new[] { "PLAYER_M9", "PLAYER_AK47", "PLAYER_M16", "PLAYER_MP5" })
		{
			GameObject body = Prefab(weapon, "Player");
			Add<Rigidbody>(body);
			Box(body, 1, 2, 1, false);
			GameObject gunCamera = Obj("gunCamera", parent: body);
			Add<Animation>(gunCamera);
			Add<sight>(body).gunCamera = gunCamera;
		}
	}

	/// <summary>The bullet (tag bala) and the blood it leaves, as in the levels.</summary>
	static void Bullet()
	{
		GameObject bullet = Prefab("bullet", "bala");
		Add<Rigidbody>(bullet);
		Box(bullet, .5f, .5f, .5f, true);
		Add<bulletmove_02>(bullet);
		Prefab("blood");
	}
}
