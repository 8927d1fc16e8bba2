/*
 * Marks the round as lost, waits one second, then removes itself and loads "died".
 */
using UnityEngine;
using System.Collections;

public class go_to_died : MonoBehaviour {

    public IEnumerator Start () {

        PlayerPrefs.SetString("Win", "False");

	yield return new WaitForSeconds (1);
	
	Destroy(this.gameObject);

	Application.LoadLevel ("died");
	}

}
