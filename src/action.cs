/*
 * Opens a door once: a left click that hits an object tagged "action", while the saved "action"
 * string is "porta1", adds portaclip to porta1's animation and plays it.
 */
using System;
using UnityEngine;

[Serializable]
public class action : MonoBehaviour
{

public bool porta1_tocou;
public bool porta1_aberta; 
public  GameObject porta1; 
public AnimationClip portaclip;

public virtual void Start()
{
porta1_tocou = false;
porta1_aberta = false;
}


public virtual void Update()
{

	if (Input.GetMouseButtonDown(0))
	{
		RaycastHit hit= new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if (Physics.Raycast(ray, out hit) && hit.transform.tag == "action" && PlayerPrefs.GetString("action") == "porta1")
		{
		print("success");
		// Nothing here clears porta1_aberta, so the door animates only on the first qualifying
		// click.
		if(!porta1_aberta)
		{
		porta1_aberta = true;
		porta1.animation.AddClip(portaclip,"porta");
		porta1.animation.Play("porta");
		}

		}
	}
}
} 
