using UnityEngine;
using System.Collections;

/// <summary>
/// Perk points: each kill adds one (destroyCorpses). The touch control "perk" puts the perk picked
/// in configs in use for 10 s: slowMo is free and halves the time scale, the others spend 15 points.
/// </summary>
public class Perks : MonoBehaviour {
	
	public static int Score;
	public static bool perkInUse;
	
	string perk;
	
	public void Start () {
		// A round starts with no points and no perk in use.
		Score = 0;
		perkInUse = false;
		perk = PlayerPrefs.GetString("Perk");
	}
	
	public void Update () {
		if (CFInput.GetButtonDown("perk") && perkInUse == false) {
			if (perk == "slowMo")
				StartCoroutine(Use());
			else if (Score >= 15) {
				Score -= 15;
				StartCoroutine(Use());
			}
		}
	}
	
	IEnumerator Use () {
		perkInUse = true;
		if (perk == "slowMo")
			Time.timeScale = 0.5f;
		yield return new WaitForSeconds (10);
		perkInUse = false;
		if (perk == "slowMo")
			Time.timeScale = 1;
	}
}
