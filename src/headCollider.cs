/*
 * Trigger hook that tests entering colliders for the "bala" tag.
 */
using UnityEngine;

public class headCollider : MonoBehaviour {
	
	public GameObject zombie;
	public AnimationClip zombie_dying;
	
	    public void OnTriggerEnter (Collider other) {
	
	if (other.tag == "bala") {
	}
}
	
}
