/*
 * A collider tagged "bala" replaces this enemy with the inimigo_morto prefab at posicao_inimigo's
 * position and rotation.
 */
using UnityEngine;
using System.Collections;

public class inimigo : MonoBehaviour {
	
public GameObject inimigo_morto;
public GameObject posicao_inimigo;

	
    public void Start () {
	}
	
	    public void OnTriggerEnter (Collider other) {
	if (other.tag == "bala"){
		// Destroy takes effect at the end of the frame, so the spawn and coroutine below still
		// run.
		Destroy(this.gameObject);
        Instantiate(inimigo_morto, posicao_inimigo.transform.position, posicao_inimigo.transform.rotation);
		StartCoroutine (cloneMorto());
		}
	
}
	
    public IEnumerator cloneMorto () {
		
		yield return new WaitForSeconds (.52f);
}
		
}
