/*
 * Drives the main menu's information line. Start resets per-session keys and loads the lifetime
 * stats. It then picks a preferred weapon and starts one of two message cycles. While it runs, the
 * text drifts left, and each new message snaps it back.
 */
using UnityEngine;
using System.Collections;

public class menu_Statistics : MonoBehaviour {

public bool i_zombies;
public bool i_site;
public bool i_shots;
public object z_Killed;
public int shots;

public int r_shots;
public string prefWeapon;
public int prefWeaponShots;
public bool loop;

	
    public void Start () {
	// Runs on every menu load, which resets the restart budget that reloadLevel counts with
	// bug_Counter. The first-time shader choice is kept; with none saved, Diffuse.
	PlayerPrefs.SetInt("ShaderPref", PlayerPrefs.GetInt("ShaderPref", 1));
	PlayerPrefs.SetInt("bug_Counter", 0);	
	z_Killed = PlayerPrefs.GetInt("z_Killed");
	shots = PlayerPrefs.GetInt("shots");
	r_shots = PlayerPrefs.GetInt("r_shots");
	
	// reset_stats stores "LEVEL" as 0, and this turns it into 1.
	if (PlayerPrefs.GetInt("LEVEL") == 0)
	PlayerPrefs.SetInt("LEVEL", 1);
	
	// With no shots recorded, only the promotional text repeats, every 40 s. Otherwise Infos shows
	// the stats cycle.
	if (shots == 0)
	InvokeRepeating("firstTime", .1f, 40);
	if (shots >= 1)
	StartCoroutine(Infos());
	
	
	
	int M9 = PlayerPrefs.GetInt("shotsM9");
	int AK47 = PlayerPrefs.GetInt("shotsAK47");
	int M16 = PlayerPrefs.GetInt("shotsM16");
	int MP5 = PlayerPrefs.GetInt("shotsMP5");
	
    // A weapon wins only with strictly more shots than each other weapon. With M9 and AK47 both at
    // 10 and the rest lower, none wins, and prefWeapon and prefWeaponShots keep their previous
    // values.
    if (M9 > AK47 && M9 > M16 && M9 > MP5) {
       prefWeapon = "M9";
	   prefWeaponShots = M9;
    }
    if (AK47 > M9 && AK47 > M16 && AK47 > MP5) {
       prefWeapon = "AK-47";
	   prefWeaponShots = AK47;
    }
  	if (M16 > AK47 && M16 > M9 && M16 > MP5) {
        prefWeapon = "M16";
		prefWeaponShots = M16;
     }
  	if (MP5 > AK47 && MP5 > M16 && MP5 > M9) {
        prefWeapon = "MP5";
		prefWeaponShots = MP5;
     }
	
}
	
	// Update is called once per frame
    public void Update () {
		
		// Moves 1/15 unit per second along world left. The fixed positions in Infos and firstTime
		// undo the drift.
		transform.Translate(Vector3.left * Time.deltaTime/15, Space.World);
		
		// Infos sets this flag at its end, so the three messages repeat every 116 s: 1 + 25 + 45 +
		// 45.
		if (loop){
			loop = false;
			StartCoroutine(Infos());
		}
		
			
		if (Input.GetMouseButtonDown(0)){
           RaycastHit hit;
           Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
           if (Physics.Raycast(ray, out hit)){
		
		if (hit.transform.tag == "Ixtarel Studios")
			Application.OpenURL("http://www.twitter.com/examplegames");
		
		}
	}
}
	
    public IEnumerator Infos () {
	
	
		yield return new WaitForSeconds (1);
		gameObject.transform.position = new Vector3 (1.356592f, .04182208f, -.08293229f);
		guiText.text = "You've already killed " + z_Killed + " zombies!";
	
		yield return new WaitForSeconds (25);
		gameObject.transform.position = new Vector3 (1.356592f, .04182208f, -.08293229f);
		guiText.text = "Follow us on twitter for news and more games!      @ExampleGames" + "                                       " +
		"You can also rate us and comment on Google Play! That'ld help us a lot. :)";
		
		yield return new WaitForSeconds (45);
		gameObject.transform.position = new Vector3 (1.356592f, .04182208f, -.08293229f);
		// Missed shots are derived as total shots minus the "r_shots" count.
		guiText.text = "You shot " + shots + " times, hit " + r_shots + " and missed " + (shots - r_shots) +
		"! Your favorite weapon is the " + prefWeapon + ". You shot " + prefWeaponShots + " times with it!";

		yield return new WaitForSeconds (45);
		loop = true;
}
	
	
    public void firstTime () {
		gameObject.transform.position = new Vector3 (1.356592f, .04182208f, -.08293229f);
		guiText.text = "Follow us on twitter for news and more games!      @ExampleGames" + "                                       " +
		"You can also rate us and comment on Google Play! That'ld help us a lot. :)";
}
	
}
