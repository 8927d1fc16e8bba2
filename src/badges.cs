/*
 * Builds a badge screen from per-weapon kill counts saved in PlayerPrefs. Once a weapon's count
 * reaches its threshold, its badge renderer shows and its locked renderer hides, and the matching
 * boolean records the result. A click that hits an object tagged "Main Menu" plays a click sound
 * and swaps this screen's ce object for mainMenu.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class badges : MonoBehaviour
{

	public GameObject ak47;
	public GameObject ak47_unlock;
	public bool ak47boolean;
	public GameObject mp5;
	public GameObject mp5_unlock;
	public bool mp5boolean;
	public GameObject m16;
	public GameObject m16_unlock;
	public bool m16boolean;
	public GameObject m9;
	public GameObject m9_unlock;
	public bool m9boolean;
	public AudioClip buttonClick;
	public GameObject mainMenu;
	public GameObject ce;
	public GameObject zombieSlayer;
	
	
	public virtual void Start () 
	{
	 // Missing keys read as 0, so a fresh profile shows all four locked renderers.
	 int kills_ak = PlayerPrefs.GetInt("AK47");
	int kills_mp5 = PlayerPrefs.GetInt("MP5");
	int kills_m16 = PlayerPrefs.GetInt("M16");
	int kills_m9 = PlayerPrefs.GetInt("M9");
	
	print("AK47: " + kills_ak + "| MP5: " + kills_mp5 + "| M16: " + kills_m16 + "| M9: " + kills_m9);
	
	
	// Thresholds are inclusive: exactly 1000 AK47 kills unlocks, 999 does not. MP5 needs 800, M16
	// needs 1000 and M9 needs 500.
	if(kills_ak < 1000)
	{
		ak47.renderer.enabled = false;
		ak47_unlock.renderer.enabled = true;
		ak47boolean = false;
	}
	else
	{
		ak47.renderer.enabled = true;
		ak47_unlock.renderer.enabled = false;
		ak47boolean = true;
	}
	
		if(kills_mp5 < 800)
	{
		mp5.renderer.enabled = false;
		mp5_unlock.renderer.enabled = true;
		mp5boolean = false;
	}
	else
	{
		mp5.renderer.enabled = true;
		mp5_unlock.renderer.enabled = false;
		mp5boolean = true;
	}
	
		if(kills_m16 < 1000)
	{
		m16.renderer.enabled = false;
		m16_unlock.renderer.enabled = true;
		m16boolean = false;
	}
	else
	{
		m16.renderer.enabled = true;
		m16_unlock.renderer.enabled = false;
		m16boolean = true;
	}
	
		if(kills_m9 < 500)
	{
		m9.renderer.enabled = false;
		m9_unlock.renderer.enabled = true;
		m9boolean = false;
	}
	else
	{
		m9.renderer.enabled = true;
		m9_unlock.renderer.enabled = false;
		m9boolean = true;
	}

		
	}
	

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
		RaycastHit hit= new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if (Physics.Raycast(ray, out hit) && hit.transform.tag == "Main Menu")
		{
			// The clip is assigned before Play, so the click replaces whatever the audio source
			// held.
			audio.clip = buttonClick;
			audio.Play();
			audio.loop = false;
			mainMenu.SetActive(true);
			ce.SetActive(false);
			
		}
	}


	}
}
