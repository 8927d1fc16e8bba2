using UnityEngine;

public class gui_playerLife : MonoBehaviour {
	
	    public void Start () {
	}
	
	// Update is called once per frame
	    public void Update () {

	// Rebuilt every frame from PlayerPrefs. Missing keys show 0.
	guiText.text = "Player Life: " + PlayerPrefs.GetInt("playerLife") + "\nZombie Life: " + PlayerPrefs.GetInt("zombieLife"); 
}
}
