/*
 * Entering a trigger tagged "porta" logs and stores "porta1" under "action".
 */
using UnityEngine;

public class player : MonoBehaviour {
	
	// Use this for initialization
	    public void Start () {
	
	}
	
	    public void OnTriggerEnter (Collider other) {
		
		if (other.tag  == "porta"){
			print ("success");
			PlayerPrefs.SetString("action", "porta1");
		}
		
	
	}
}
