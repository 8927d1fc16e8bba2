using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class aim : MonoBehaviour {


   public AnimationClip anim_Aim;
   public AnimationClip anim_Aiming;
   public GameObject gun;
   bool aiming;


	public virtual void Start () 
	{
	   // The clips are registered under the names that Aiming plays.
	   gun.animation.AddClip(anim_Aim,"Aim");
	   gun.animation.AddClip(anim_Aiming,"Aiming");
		
	}
	

	public virtual void Update () 
	{
		// A missing "aimButton" key reads as 1, so aiming runs once unless it is saved as 0.
		if(PlayerPrefs.GetInt("aimButton",1) != 0 && !aiming)
		StartCoroutine(Aiming());
	}
	
	public virtual IEnumerator Aiming () 
	{
		aiming = true;
		gun.animation.Play("Aim");
		yield return new WaitForSeconds(anim_Aim.length);
		gun.animation.Stop();
        gun.animation.Play("Aiming");
	}
}
