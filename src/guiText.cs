/*
 * Each frame shows the "actionButton" preference as a message. Values other than 0 or 1 keep the
 * last text.
 */
using UnityEngine;

public class guiText : MonoBehaviour {
	
	    public void Start () {
		guiText.text = "...";
	}
	
	// Update is called once per frame
	    public void Update () {
	if (PlayerPrefs.GetInt("actionButton") == 0)
	guiText.text = "Nenhum botao de açao pressionado";
	
	if (PlayerPrefs.GetInt("actionButton") == 1)
	guiText.text = "Botao 'Action' esta sendo pressionado";
}
}
