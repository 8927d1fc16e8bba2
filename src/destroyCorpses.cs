/*
 * Counts a kill when a corpse spawns: the saved "z_Killed" total and Perks.Score each rise by one.
 * After 4 seconds the corpse sinks at 0.5 units per second, and 4 seconds later it is destroyed,
 * about 2 units down.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class destroyCorpses : MonoBehaviour
{
	public bool moveDown;
	public int z_Killed;
	
	public virtual void Start () 
	{
		z_Killed = PlayerPrefs.GetInt("z_Killed");
		PlayerPrefs.SetInt("z_Killed", z_Killed + 1);
		Perks.Score += 1;
		StartCoroutine(Died());
	}
	
	public virtual IEnumerator Died () 
	{
		yield return new WaitForSeconds(4);
		moveDown = true;
		yield return new WaitForSeconds(4);
		Destroy(gameObject);
	}
	
	public virtual void Update () 
	{
		if(moveDown)
			transform.position = transform.position + Vector3.down * 0.5f * Time.deltaTime;
	}
}
