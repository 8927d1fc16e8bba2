/*
 * Shows the first-run explanation of self-illuminated zombies. A click on a tagged choice saves
 * "ShaderPref" as 0 for self-illuminated or 1 for diffuse, then loads "configs". menu_Statistics
 * keeps this value and uses 1 when none is saved.
 */
using UnityEngine;

public class firstTime_choice : MonoBehaviour {
	public AudioClip click;
	public GUIText text;
	
	    public void Start () {
		text.text = "By default, zombies are self-illuminated, that means they are independent of a source of light.\nThat may help you see them better, but may also ruin the experience for some.";
	}
	
	// Update is called once per frame
	    public void Update () {
	
	if (Input.GetMouseButtonDown(0)){
           RaycastHit hit;
           Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
           if (Physics.Raycast(ray, out hit))
	  {
	if (hit.transform.tag == "self_illumin"){
		audio.clip = click;
	    audio.Play();
        PlayerPrefs.SetInt("ShaderPref", 0);
		Application.LoadLevel("configs");
		}
		
	if (hit.transform.tag == "diffuse"){
		audio.clip = click;
	    audio.Play();
		PlayerPrefs.SetInt("ShaderPref", 1);
		Application.LoadLevel("configs");
		}
	}
	
}	
		
}

}
