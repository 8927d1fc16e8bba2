/*
 * Zeroes every saved statistic and per-weapon shot and kill total. "LEVEL" becomes 0, which the
 * menu turns into 1.
 */
using UnityEngine;

public class reset_stats : MonoBehaviour {
	
	    public void Start () {
	
	PlayerPrefs.SetInt("z_Killed", 0);
		PlayerPrefs.SetInt("shots", 0);
		PlayerPrefs.SetInt("r_shots", 0);
		PlayerPrefs.SetInt("shotsM9", 0);
		PlayerPrefs.SetInt("shotsAK47", 0);
		PlayerPrefs.SetInt("shotsMP5", 0);
		PlayerPrefs.SetInt("shotsM16", 0);
		PlayerPrefs.SetInt("M9", 0);
		PlayerPrefs.SetInt("M16", 0);
		PlayerPrefs.SetInt("AK47", 0);
		PlayerPrefs.SetInt("MP5", 0);
		PlayerPrefs.SetInt("LEVEL", 0);
}
}
