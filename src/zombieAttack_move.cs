/*
 * Moves its object forward at ten units per second every physics step and destroys it five seconds
 * after Start.
 */
using UnityEngine;
using System.Collections;

public class zombieAttack_move : MonoBehaviour {

    public void  Start (){
        StartCoroutine("destroyProjectile");
    }

    public void  FixedUpdate (){
        rigidbody.velocity = transform.forward * 10;
    }

    public  IEnumerator destroyProjectile (){
        yield return new WaitForSeconds(5f);
        Destroy(gameObject);
    }

    public void Main (){}
}
