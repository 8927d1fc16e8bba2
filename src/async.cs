/*
 * Reads the saved "MAP" string in a coroutine Start. For "Bridge", "City" or "House" it begins an
 * asynchronous load of the matching scene while a second coroutine cycles dots in the attached
 * GUIText. The status text runs on fixed timers and never reads bz, so its messages advance by
 * elapsed time alone. Any other map name starts nothing.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class async : MonoBehaviour
{
    public AsyncOperation bz;

    public virtual IEnumerator Start()
    {
        // WaitForSeconds in Loading counts scaled time, so a timeScale left at 0 by a paused game
        // would freeze the text.
        Time.timeScale = 1f;
        print(PlayerPrefs.GetString("MAP"));

        if (PlayerPrefs.GetString("MAP") == "Bridge")
        {
            StartCoroutine(Loading());
            bz = Application.LoadLevelAsync("bridge");
            yield return bz;
            Debug.Log("Loading complete");
        }

        if (PlayerPrefs.GetString("MAP") == "City")
        {
            StartCoroutine(Loading());
            bz = Application.LoadLevelAsync("PROJECT");
            yield return bz;
            Debug.Log("Loading complete");
        }

        if (PlayerPrefs.GetString("MAP") == "House")
        {
            StartCoroutine(Loading());
            bz = Application.LoadLevelAsync("house");
            yield return bz;
            Debug.Log("Loading complete");
        }
    }

	public virtual void Update()
	{
	}
	
	public virtual IEnumerator Loading () 
	{
		guiText.text = "Loading";
		yield return new WaitForSeconds(1);
		guiText.text = "Loading.";
		yield return new WaitForSeconds(1);
		guiText.text = "Loading..";
		yield return new WaitForSeconds(1);
		guiText.text = "Loading...";
		yield return new WaitForSeconds(3);
		
		
		guiText.text = "Loading";
		yield return new WaitForSeconds(1);
		guiText.text = "Loading.";
		yield return new WaitForSeconds(1);
		guiText.text = "Loading..";
		yield return new WaitForSeconds(1);
		guiText.text = "Loading...";
		yield return new WaitForSeconds(4);
		// Shown 13 seconds in (6 for the first cycle, 7 for the second); "Better restart!" follows
		// at 36 seconds (13 + 10 + 3 + 10).
		guiText.text = "It looks like it's \ngonna take long...";
		
		yield return new WaitForSeconds(10);
		
		
		guiText.text = "Loading";
		yield return new WaitForSeconds(1);
		guiText.text = "Loading.";
		yield return new WaitForSeconds(1);
		guiText.text = "Loading..";
		yield return new WaitForSeconds(1);
		guiText.text = "Loading...";
		yield return new WaitForSeconds(10);
		guiText.text = "Better restart!";
		
		
		
	}
	
}
