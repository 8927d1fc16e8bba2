using UnityEngine;

public class playerLife : MonoBehaviour {
	
	    public void Start () {
		
		// Every load of a scene holding this script resets health to 100.
		PlayerPrefs.SetInt("playerLife", 100);
	}
	
	// Update is called once per frame
	    public void Update () {
		
	}
}
