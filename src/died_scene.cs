/*
 * Runs the end-of-round screen. It reads the round's outcome keys, builds a headline, then shows
 * it and counts up the kills left to the next level with beeps. It also adds the round's kills to
 * the saved total for the weapon used and sends clicks on tagged objects to other scenes. Check
 * sets initialMessage after 0.1 s, and infos first shows it after 1 s, so the headline exists
 * before it is displayed.
 */
using UnityEngine;
using System.Collections;

public class died_scene : MonoBehaviour {
	
public int z_Killed;
public int wallLife;
	
public string quit ;
public string Win ;
public int level;
public int totalKills;
public int remaining;
public int countdown;
public string initialMessage;

public GameObject MainMenu;
public GameObject PlayAgain;
public AudioClip buttonClick;
public AudioClip beep;
public AudioClip beep2;

public int gunKills;
	
	// Use this for initialization
	    public void Start () {
		// WaitForSeconds runs on scaled time. If the round ended with time stopped, these
		// coroutines would never resume without this reset.
		Time.timeScale = 1;
        quit = PlayerPrefs.GetString("Quit");
        z_Killed = PlayerPrefs.GetInt("KillsPartida");
        Win = PlayerPrefs.GetString("Win");
        // The fences' shared pool as a percentage, as the round's HUD shows it.
        wallLife = global::wallLife.life/10;
		StartCoroutine(Check());
		print(PlayerPrefs.GetString("Quit"));
		level = PlayerPrefs.GetInt("LEVEL");
		totalKills = PlayerPrefs.GetInt("z_Killed");
		// This needs level and totalKills from the lines above, and must finish before infos
		// starts the countdown that stops at remaining.
		killsRemaining();
		StartCoroutine(infos());
		
		// This runs once per Start, so each visit to this scene adds the round's kills once.
		badgeUpdate();

	}
	
    public IEnumerator infos() {

	yield return new WaitForSeconds(1);
	guiText.text = initialMessage;
	audio.clip = beep2;
	audio.Play();
    audio.loop = false;
	yield return new WaitForSeconds(2);

	guiText.text = initialMessage + "\n\nKills left to level up: ";
	audio.clip = beep2;
	audio.Play();
	audio.loop = false;
	yield return new WaitForSeconds(3);

	// countdown_func then runs every 0.05 s. The looping beep set next plays until it stops the
	// count.
	InvokeRepeating("countdown_func", .05f, .05f);
	audio.clip = beep;
	audio.Play();
	audio.loop = true;
	
	}

    /// <summary>
    /// Raises countdown by 1 per call until it reaches remaining. It then shows the final number,
    /// cancels every Invoke on this component and stops the beep. For remaining 12 this takes 12
    /// steps, about 0.6 s. If remaining is 0 or below, the first call stops at once.
    /// </summary>
    public void countdown_func() {
	
	if (countdown >= remaining) {
		guiText.text = initialMessage + "\n\nKills left to level up: " + countdown;
		CancelInvoke();
		audio.Stop();
	}else {countdown += 1;
	guiText.text = initialMessage + "\n\nKills left to level up: " + countdown;
}
}
	
    /// <summary>
    /// Clears the round's kill count and quit flag, so the next round starts from zero.
    /// </summary>
    public IEnumerator Menu() {
        PlayerPrefs.SetInt("KillsPartida", 0);
        PlayerPrefs.SetString("Quit", "False");

        yield return new WaitForSeconds (5);
	
	}
    public IEnumerator Check () {
		
	yield return new WaitForSeconds (.1f);

	if (Win == "False")
	initialMessage = "YOU DIED! GOING BACK TO MENU";
	
	if (Win == "True"){
	// Later tests overwrite earlier ones. If quit is "True" and no kills were made, "NO ZOMBIES"
	// replaces the kill-count message.
	if (quit == "True") 
	initialMessage = "YOU KILLED " + z_Killed + " ZOMBIES!";
	if (quit == "True" && z_Killed <= 0)
	initialMessage = "YOU KILLED NO ZOMBIES";
	
	// With wallLife 85 the text ends "PERFOMANCE OF 85%!". Exactly 100 gives the flawless text
	// instead.
	if (quit == "False" && wallLife < 100)
	initialMessage = "YOU KILLED " + z_Killed + " ZOMBIES WITH A PERFOMANCE OF " + wallLife + "%!";
	
	if (quit == "False" && wallLife == 100)
	initialMessage = "YOU KILLED " + z_Killed + " WITH A FLAWLESS PERFOMANCE!";
	
	StartCoroutine(Menu());

	}	
}
	
 /// <summary>
 /// Subtracts the lifetime total from the upper bound of the level's range in Level_Manager. For
 /// level 2 with 35 kills: 50 − 35 = 15. A level outside 1–15 leaves remaining at 0.
 /// </summary>
 public void killsRemaining(){
	if (level == 1)
	remaining = 20 - totalKills;
	if (level == 2)
	remaining = 50 - totalKills;
	if (level == 3)
	remaining = 100 - totalKills;
	if (level == 4)
	remaining = 200 - totalKills;
	if (level == 5)
	remaining = 300 - totalKills;
	if (level == 6)
	remaining = 450 - totalKills;
	if (level == 7)
	remaining = 600 - totalKills;
	if (level == 8)
	remaining = 800 - totalKills;
	if (level == 9)
	remaining = 1000 - totalKills;
	if (level == 10)
	remaining = 1300 - totalKills;
	if (level == 11)
	remaining = 1600 - totalKills;
	if (level == 12)
	remaining = 2000 - totalKills;
	if (level == 13)
	remaining = 2500 - totalKills;
	if (level == 14)
	remaining = 3000 - totalKills;
	if (level == 15)
	remaining = 3500 - totalKills;

}
	

	// Update is called once per frame
    public void Update () {
	
	// A left click casts a ray from the camera. The hit object's tag chooses the action: load the
	// menu, reload through the "async" scene, or open the store page.
	if (Input.GetMouseButtonDown(0)){
           RaycastHit hit;
           Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
           if (Physics.Raycast(ray, out hit))
	  {
	if (hit.transform.tag == "Main Menu"){
	 	audio.clip = buttonClick;
	 	audio.Play();
	 	audio.loop = false;
		Application.LoadLevel("Main Menu");
		}

	if (hit.transform.tag == "Play Again"){
	 	audio.clip = buttonClick;
	 	audio.Play();
	 	audio.loop = false;
		Application.LoadLevel("async");
		}
		
	if (hit.transform.tag == "rating")
	Application.OpenURL("market://details?id=com.examplegames.zombie.fps");
	
	}
	}
	
	}
	
	
	
    /// <summary>
    /// Reads the weapon name saved under "Weapon" and adds this round's kills to the total stored
    /// under that name. A name other than the four listed changes nothing.
    /// </summary>
    public void badgeUpdate(){
		
	if (PlayerPrefs.GetString("Weapon") == "M9"){
		gunKills = PlayerPrefs.GetInt("M9");
		PlayerPrefs.SetInt("M9", gunKills + z_Killed);
		}
	
	if (PlayerPrefs.GetString("Weapon") == "AK47"){
		gunKills = PlayerPrefs.GetInt("AK47");
		PlayerPrefs.SetInt("AK47", gunKills + z_Killed);
		}
	
	if (PlayerPrefs.GetString("Weapon") == "M16"){
		gunKills = PlayerPrefs.GetInt("M16");
		PlayerPrefs.SetInt("M16", gunKills + z_Killed);
		}
	
	if (PlayerPrefs.GetString("Weapon") == "MP5"){
		gunKills = PlayerPrefs.GetInt("MP5");
		PlayerPrefs.SetInt("MP5", gunKills + z_Killed);
		}

}
	
}
