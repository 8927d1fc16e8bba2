/*
 * Maps the lifetime kill total saved under "z_Killed" to a level from 1 to 15 and writes it under
 * "LEVEL". Start loads the total into the z_Killed field before calling levelUpdate, because
 * levelUpdate reads only the field. Other scenes read "LEVEL" back, and died_scene uses the same
 * thresholds to count kills left.
 */
using UnityEngine;

public class Level_Manager : MonoBehaviour {
	
public int z_Killed;
	
    public void Start () {
		z_Killed = PlayerPrefs.GetInt("z_Killed");
		levelUpdate();
		print(PlayerPrefs.GetInt("z_Killed"));
}
	
    public void levelUpdate () {
	
	// The ranges touch end to end, so at most one branch matches: 35 kills fails the first test
	// and lands in 20–49, giving level 2. A negative total gives level 1. At 3500 or more no
	// branch matches, so the stored "LEVEL" keeps its old value.
	if (z_Killed < 20){
		PlayerPrefs.SetInt("LEVEL", 1);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 19 && z_Killed < 50){
		PlayerPrefs.SetInt("LEVEL", 2);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 49 && z_Killed < 100){
		PlayerPrefs.SetInt("LEVEL", 3);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 99 && z_Killed < 200){
		PlayerPrefs.SetInt("LEVEL", 4);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 199 && z_Killed < 300){
		PlayerPrefs.SetInt("LEVEL", 5);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 299 && z_Killed < 450){
		PlayerPrefs.SetInt("LEVEL", 6);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 449 && z_Killed < 600){
		PlayerPrefs.SetInt("LEVEL", 7);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 599 && z_Killed < 800){
		PlayerPrefs.SetInt("LEVEL", 8);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 799 && z_Killed < 1000){
		PlayerPrefs.SetInt("LEVEL", 9);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 999 && z_Killed < 1300){
		PlayerPrefs.SetInt("LEVEL", 10);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 1299 && z_Killed < 1600){
		PlayerPrefs.SetInt("LEVEL", 11);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 1599 && z_Killed < 2000){
		PlayerPrefs.SetInt("LEVEL", 12);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 1999 && z_Killed < 2500){
		PlayerPrefs.SetInt("LEVEL", 13);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 2499 && z_Killed < 3000){
		PlayerPrefs.SetInt("LEVEL", 14);
		print (PlayerPrefs.GetInt("LEVEL"));
		}
	
	if (z_Killed > 2999 && z_Killed < 3500){
		PlayerPrefs.SetInt("LEVEL", 15);
		print (PlayerPrefs.GetInt("LEVEL"));
		}

}

}
