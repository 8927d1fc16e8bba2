/*
 * Logs a message when a click hits an object tagged "Action" while the trigger is occupied.
 * boxTocou is set on any trigger entry and cleared on any exit, whatever collider causes it.
 */
using System;
using UnityEngine;

[Serializable]
public class boxTest : MonoBehaviour
{
	public bool boxTocou;

	public virtual void Start()
	{

		boxTocou = false;
	}


	public virtual void Update()
	{
		if (boxTocou && Input.GetMouseButtonDown(0))
		{
		RaycastHit hit= new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if (Physics.Raycast(ray, out hit) && hit.transform.tag == "Action")
		{
		print("mouse clicou");
		}

		}

	}

	public virtual void OnTriggerEnter()
	{
		boxTocou = true;

	}

	public virtual void OnTriggerExit()
	{
		boxTocou = false; 
	}
}
