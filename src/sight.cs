/*
 * Toggles aiming-down-sights with the "sight" button. It plays zoom clips on gunCamera that match
 * the saved weapon and publishes "walkSpeed" as 1 while aiming and 0 otherwise. A reload flag set
 * elsewhere forces the sight off.
 */
using UnityEngine;
using System.Collections;

public class sight : MonoBehaviour {
	
public GameObject gunCamera;
public AnimationClip inAim;
public AnimationClip offAim;
public bool isAiming;

public AnimationClip ak47_inAim;
public AnimationClip ak47_offAim;

public static bool isReloading;

public object Weapon;
	
	    public void Start () {
		isAiming = false;
		// Registers each clip under a name, so Aiming and offAiming can play it by that string.
		gunCamera.animation.AddClip(inAim, "inAim");
		gunCamera.animation.AddClip(offAim, "offAim");
		gunCamera.animation.AddClip(ak47_inAim, "ak47_inAim");
		gunCamera.animation.AddClip(ak47_offAim, "ak47_offAim");
		
		PlayerPrefs.SetInt("walkSpeed", 0);
		
		Weapon = PlayerPrefs.GetString("Weapon");
		print (Weapon);
}
	
	// Update is called once per frame
	    public void Update () {
	
		if (isAiming == false)
		{
			if (CFInput.GetButtonDown("sight"))
			{
				StartCoroutine (Aiming());
			}
		}
		
		else if (CFInput.GetButtonDown("sight"))
			StartCoroutine (offAiming());
		
		if (isAiming)
			PlayerPrefs.SetInt("walkSpeed", 1);
		else
			PlayerPrefs.SetInt("walkSpeed", 0);
		
		// Leaves the sight and clears the shared flag, so one reload causes one exit.
		if (isReloading && isAiming){
			StartCoroutine (offAiming());
			isReloading = false;
			}
}
			

	
    /// <summary>
    /// The M9 uses its own clip, and AK47, MP5 and M16 share the ak47 clip; other names play
    /// nothing. isAiming changes only after the 0.3 s animation. Equals here compares the stored
    /// string by value.
    /// </summary>
    public IEnumerator Aiming () {
		if (Equals(Weapon, "M9"))
		gunCamera.animation.Play ("inAim");
		if (Equals(Weapon, "AK47") || Equals(Weapon, "MP5") || Equals(Weapon, "M16"))
		gunCamera.animation.Play ("ak47_inAim");
		
		yield return new WaitForSeconds (.3f);
		isAiming = true;
	}
	
    public IEnumerator offAiming () {
		if (Equals(Weapon, "M9"))
		gunCamera.animation.Play ("offAim");
		if (Equals(Weapon, "AK47") || Equals(Weapon, "MP5") || Equals(Weapon, "M16"))
		gunCamera.animation.Play ("ak47_offAim");
		
	yield return new WaitForSeconds (.3f);
	isAiming = false;
		
	}
}
