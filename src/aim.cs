using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class aim : MonoBehaviour {


   public AnimationClip anim_Aim;
   public AnimationClip anim_Aiming;
   public GameObject gun;


	public virtual void Start () 
	{
	   // The clips are registered under the names that Aiming plays.
	   gun.animation.AddClip(anim_Aim,"Aim");
	   gun.animation.AddClip(anim_Aiming,"Aiming");
		
	}
	

	public virtual void Update () 
	{
		// A missing "aimButton" key reads as 1, so aiming runs unless it is saved as 0.
		if(PlayerPrefs.GetInt("aimButton",1) != 0)
		( this).StartCoroutine(Aiming());
	}
	
	public virtual IEnumerator Aiming () 
	{
		gun.animation.Play("Aim");
		yield return new WaitForSeconds((animation.clip.length));
		gun.animation.Stop();
        gun.animation.Play("Aiming");
	}
}
