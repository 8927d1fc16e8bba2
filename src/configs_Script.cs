/*
 * Runs a menu in which clicks, raycast from the main camera, walk the player through map, perk and
 * weapon choices and then a door that loads the "async" scene. Each accepted choice plays an
 * animation on this object to move to the next stage, updates the prompt text and saves the choice
 * under "MAP", "Perk" or "Weapon". Options past the first in each group need the saved "LEVEL" to
 * exceed a threshold. Too low a level plays the error clip and saves nothing. A repeating sniff
 * sound runs until the door is clicked.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class configs_Script : MonoBehaviour
{
	public AudioClip breathing;
	public AudioClip sniffing;
	public AudioClip doorOpen;
	public AnimationClip maptoshelf;
	public AnimationClip shelftomap;
	public AnimationClip shelftodoor;
	public AnimationClip notReady;
	public AnimationClip maptoperk;
	public AnimationClip perktoshelf;
	public int position;
	public Light flashlight;
	public GUIText text;
	public GUIText levelText;
	public int level;
	public int leftToGo;
	public AudioClip error;
	public AudioClip buttonClick;
	
	public virtual void Start () 
	{
		// A missing LEVEL reads as 0, which leaves only the City map, the slowMo perk and the M9
		// open.
		level = PlayerPrefs.GetInt("LEVEL");
		levelText.text = "CURRENT LEVEL " + level;
		
		audio.volume = 0.25f;
		// The first sniff comes after 25 seconds and then every 35 seconds, until Door calls
		// CancelInvoke.
		InvokeRepeating("Sniff",25f,35f);
		flashlight.intensity = 0.5f;
		// The clips are registered by name here so that the handlers below can play them by
		// string.
		animation.AddClip(maptoshelf, "maptoshelf");
		animation.AddClip(shelftomap, "shelftomap");
		animation.AddClip(shelftodoor, "shelftodoor");
		animation.AddClip(notReady, "notReady");
		animation.AddClip(maptoperk, "maptoperk");
		animation.AddClip(perktoshelf, "perktoshelf");
		text.text = "CHOOSE A MAP";
	}
	
	public virtual void Sniff () 
	{
		audio.clip = sniffing;
		audio.Play();
		audio.loop = false;
	}
	
	public virtual void Update () 
	{
		if (!Input.GetMouseButtonDown(0))
			return;
		RaycastHit hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// The checks are separate ifs, but a transform has one tag, so at most one branch acts per
		// click.
		if (Physics.Raycast(ray, out hit))
		{
			if(hit.transform.tag == "touch_map1")
			{
				animation.Play("maptoperk");
				text.text = "PERK";
				// Every map choice writes "Easy" to Difficulty; no branch in this class writes any
				// other value.
				PlayerPrefs.SetString("Difficulty","Easy");
				PlayerPrefs.SetString("MAP","City");
				print(PlayerPrefs.GetString("MAP"));
				audio.clip = buttonClick;
				audio.Play();
				audio.loop = false;
													
			}

			if(hit.transform.tag == "touch_map2")
			{
				// level > 4 means level 5 or higher unlocks Bridge; at level 4 the error clip
				// plays instead.
				if(level > 4)
				{
					animation.Play("maptoperk");
					text.text = "PERK";
					PlayerPrefs.SetString("Difficulty","Easy");
					PlayerPrefs.SetString("MAP","Bridge");
					print(PlayerPrefs.GetString("MAP"));
					audio.clip = buttonClick;
					audio.Play();
					audio.loop = false;
				}
				
				else
				{
					audio.clip = error;
					audio.Play();
					audio.loop = false;
				}
			}

			if(hit.transform.tag == "touch_map3")
			{
				if(level > 9)
				{
					animation.Play("maptoperk");
					text.text = "PERK";
					PlayerPrefs.SetString("Difficulty","Easy");
					PlayerPrefs.SetString("MAP","House");
					print(PlayerPrefs.GetString("MAP"));
					audio.clip = buttonClick;
					audio.Play();
					audio.loop = false;
				}
				
				else
				{
					audio.clip = error;
					audio.Play();
					audio.loop = false;
				}
			}

			if(hit.transform.tag == "slowMo")
			{
				animation.Play("perktoshelf");
				text.text = "WEAPON";
				PlayerPrefs.SetString("Perk","slowMo");
				print(PlayerPrefs.GetString("Perk"));
				audio.clip = buttonClick;
				audio.Play();
				audio.loop = false;
			}

			// The perk gates mirror the map gates: extraDamage needs level 5, unlimitedAmmo needs
			// 10 and instaKill needs 15.
			if(hit.transform.tag == "extraDamage")
			{
				if(level > 4)
				{
					animation.Play("perktoshelf");
					text.text = "WEAPON";
					PlayerPrefs.SetString("Perk","extraDamage");
					print(PlayerPrefs.GetString("Perk"));
					audio.clip = buttonClick;
					audio.Play();
					audio.loop = false;
				}
				
				else
				{
					audio.clip = error;
					audio.Play();
					audio.loop = false;
				}
			}

			if(hit.transform.tag == "unlimitedAmmo")
			{
				if(level > 9)
				{
					animation.Play("perktoshelf");
					text.text = "WEAPON";
					PlayerPrefs.SetString("Perk","unlimitedAmmo");
					print(PlayerPrefs.GetString("Perk"));
					audio.clip = buttonClick;
					audio.Play();
					audio.loop = false;
				}
				
				else
				{
					audio.clip = error;
					audio.Play();
					audio.loop = false;
				}
			}

			if(hit.transform.tag == "instaKill")
			{
				if(level > 14)
				{
					animation.Play("perktoshelf");
					text.text = "WEAPON";
					PlayerPrefs.SetString("Perk","instaKill");
					print(PlayerPrefs.GetString("Perk"));
					audio.clip = buttonClick;
					audio.Play();
					audio.loop = false;
				}
				
				else
				{
					audio.clip = error;
					audio.Play();
					audio.loop = false;
				}
			}

			if(hit.transform.tag == "touch_backToMap")
			{
				animation.Play("shelftomap");
				text.text = "CHOOSE A MAP";
				audio.clip = buttonClick;
				audio.Play();
				audio.loop = false;
			}

			if(hit.transform.tag == "touch_m9")
			{
				animation.Play("shelftodoor");
				PlayerPrefs.SetString("Weapon","M9");
				text.text = "DIFFICULTY";
				audio.clip = buttonClick;
				audio.Play();
				audio.loop = false;
			}

			// The weapon gates are AK47 from level 4, MP5 from 8 and M16 from 12.
			if(hit.transform.tag == "touch_ak47")
			{
				if(level > 3)
				{
					animation.Play("shelftodoor");
					PlayerPrefs.SetString("Weapon","AK47");
					text.text = "DIFFICULTY";
					audio.clip = buttonClick;
					audio.Play();
					audio.loop = false;
				}
				
				else
				{
					audio.clip = error;
					audio.Play();
					audio.loop = false;
				}
			}

			if(hit.transform.tag == "touch_mp5")
			{
				if(level > 7)
				{
					animation.Play("shelftodoor");
					PlayerPrefs.SetString("Weapon","MP5");
					text.text = "DIFFICULTY";
					audio.clip = buttonClick;
					audio.Play();
					audio.loop = false;
				}
				
				else
				{
					audio.clip = error;
					audio.Play();
					audio.loop = false;
				}
			}

			if(hit.transform.tag == "touch_m16")
			{
				if(level > 11)
				{
					animation.Play("shelftodoor");
					PlayerPrefs.SetString("Weapon","M16");
					text.text = "DIFFICULTY";
					audio.clip = buttonClick;
					audio.Play();
					audio.loop = false;
				}
				
				else
				{
					audio.clip = error;
					audio.Play();
					audio.loop = false;
				}
			}

			// notReady returns the prompt to the map choice without writing any PlayerPrefs key.
			if(hit.transform.tag == "touch_notReady")
			{
				animation.Play("notReady");
				text.text = "CHOOSE A MAP";
				audio.clip = buttonClick;
				audio.Play();
				audio.loop = false;
			}

			// The door loads with whatever MAP, Perk and Weapon are already saved, and PlayerPrefs
			// keeps them across sessions.
			if(hit.transform.tag == "touch_door")
			{
				StartCoroutine(Door());
			}

		}
	}

	public virtual IEnumerator Door () 
	{
		// Stops the repeating Sniff so it cannot replace the door clip on the shared audio source.
		this.CancelInvoke();
		audio.volume = 1f;
		audio.clip = doorOpen;
		audio.Play();
		audio.loop = false;
		// The one-second wait lets the door sound play before LoadLevel replaces this scene.
		yield return new WaitForSeconds(1);

		// If no active object is named "flashlight", Find returns null and this line throws before
		// the level loads.
		GameObject.Find("flashlight").audio.Stop();
		Application.LoadLevel("async");
	}
}
