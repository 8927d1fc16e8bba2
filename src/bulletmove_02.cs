/*
 * Moves a projectile forward at 100 units per second each physics step. Touching "Limits" destroys
 * it; touching "zombie" spawns blood at its pose and then destroys it.
 */
using System;
using UnityEngine;

[Serializable]
public class bulletmove_02 : MonoBehaviour
{
    public GameObject blood;

	public virtual void Start()
    {
    }


	public virtual void FixedUpdate()
	{
		rigidbody.velocity = transform.forward * 100;
	}

	public virtual void OnTriggerEnter( Collider other  )
	{
		if(other.tag == "Limits")
		{
		Destroy(gameObject);
		}

		if(other.tag == "zombie")
		{
		Instantiate(blood, transform.position, transform.rotation);
		Destroy(gameObject);
		}
	}
}
