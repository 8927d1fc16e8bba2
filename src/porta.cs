/*
 * Opens a door once. The player must first enter this trigger, and a later click on an object
 * tagged "action" then plays portaclip on cr.
 */
using UnityEngine;

public class porta : MonoBehaviour {
	
	public GameObject cr;
	public AnimationClip portaclip;
	public bool porta_tocou;
	public bool porta_aberta;
	
	// Use this for initialization
	    public void Start () {
		
		porta_tocou = false;
		porta_aberta = false;
	}
	
	// Update is called once per frame
	    public void Update () {
		
		if (porta_tocou && porta_aberta == false){
			
			if (Input.GetMouseButtonDown(0)){
           RaycastHit hit;

           Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
           if (Physics.Raycast(ray, out hit))
			   {
				   
				   if (hit.transform.tag == "action"){
					   // Setting porta_aberta stops the outer test in Update from passing again,
					   // so the clip is added and played only once.
					   porta_aberta = true;
					   cr.animation.AddClip(portaclip, "porta");
					   cr.animation.Play("porta");
					   } 
			   }
			}
		}
}
	
    public void OnTriggerEnter (Collider other) {
		
		if (other.gameObject.tag == "player")
		porta_tocou = true;
		
	}
}
