/*
 * Toggles a door between open and close animations when the player stands in this trigger and
 * presses the "action" button read through CFInput. A collider tagged "Player" sets drawGUI on
 * entering and clears it on leaving, and that flag both gates the button and shows an on-screen
 * prompt. doorIsClosed starts true, so the first press plays "Open" and later presses alternate.
 */
using System;
using UnityEngine;

[Serializable]
public class colliderAction : MonoBehaviour
{

	public GameObject door;
	public AnimationClip doorOpen;
	public AnimationClip doorClose;
	private bool drawGUI;
	private bool doorIsClosed;
	
	public colliderAction() : base()
    {
		this.doorIsClosed = true;
    }
    public virtual void  Start () 
	{
		door.animation.AddClip(doorOpen, "Open");
		door.animation.AddClip(doorClose, "Close");
	}
	public virtual void  Update () 
	{
		if (drawGUI && CFInput.GetButtonDown("action"))
		{
			ChangeDoorState();
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider theCollider  ) 
	{
		if(theCollider.gameObject.tag == "Player")
		{
			drawGUI = true;
		}
	}
	
	public virtual void  OnTriggerExit ( Collider theCollider  ) 
	{
		if(theCollider.gameObject.tag == "Player")
		{
			drawGUI = false;
		}
	}
	
	public virtual void  OnGUI () 
	{
		if (drawGUI)
		{
			GUI.Box(new Rect(Screen.width * 0.5f - 51,200,150,22), "Press ACTION button");
		}
	}
	
	public virtual void  ChangeDoorState () 
	{
		if (doorIsClosed)
		{
			door.animation.Play("Open");
			print("Door is now open");
			doorIsClosed = false;
		}
		else
		{
			door.animation.Play("Close");
			print("Door is now close");
			doorIsClosed = true;
		}
	}
}
