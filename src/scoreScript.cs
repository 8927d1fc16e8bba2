using UnityEngine;

public class scoreScript : MonoBehaviour {
 public static int score ; //a variavel que guardara a pontuacao total

	// Use this for initialization
	    public void Start () {
	// score is static and survives scene loads, but any instance's Start sets it back to zero.
	score = 0; // a pontuacao do jogador comeca do zero
	}
	
	// Update is called once per frame
	    public void Update () {
	}
}
