/*
 * Catches the player in a trigger and reloads the current scene, at most three times per menu
 * visit, then returns to the menu. The count lives in "bug_Counter", which the menu sets to 0.
 * Each reload reads the new value in Start, so the fourth touch goes back to the menu.
 */
using UnityEngine;
using System.Collections;

public class reloadLevel : MonoBehaviour {
	public GUIText text;
	
	public int bug_Counter;
	
	public bool backToMenu;
	public bool restartLevel;
	
	    public void Start () {
		
		bug_Counter = PlayerPrefs.GetInt("bug_Counter");
		
	}
	
    public void Update () {
		
		// Update shows the message for whichever flag is set.
		if (backToMenu)
		text.text = "Please, report this problem. Going back to menu. ";
		if (restartLevel)
		text.text = "A bug has been detected. Restarting level.";
		
		
		
}
	
public IEnumerator OnTriggerEnter (Collider other) {
		
		if (other.tag == "Player")
			
			if (bug_Counter < 3){
				restartLevel = true;
				PlayerPrefs.SetInt("bug_Counter", bug_Counter + 1);
				yield return new WaitForSeconds (3);
				Application.LoadLevel(Application.loadedLevel);
			}
			else{
				backToMenu = true;
				restartLevel = false;
				yield return new WaitForSeconds (3);
				Application.LoadLevel("Main Menu");
				}
		}		
		}
