/*
 * Drives the main menu: shows a Chartboost interstitial at start and on Escape, activates the
 * level panel on Play and disables the menu root one second later, and opens store pages from More
 * and Rate.
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;

public class MenuScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Chartboost.cacheInterstitial (CBLocation.Default);
		Chartboost.showInterstitial (CBLocation.Default);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( Input.GetKeyDown(KeyCode.Escape))
		{
			Chartboost.showInterstitial (CBLocation.Default);
		}
	}
	public GameObject loading;

	public GameObject Levels;
	public GameObject UiRoot;

	public void Play()
	{
		fade.fadeoutMenu = true;
		Levels .SetActive (true );
		// The coroutine is started by its name as a string, so the method below must keep the name
		// wait.
		StartCoroutine ("wait");

	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds (1.0f);
		UiRoot .SetActive (false);


	}
	public void More()
	{
		Application.OpenURL ("market://search?q=pub:gartera+dev");
	}
	public void Rate()
	{
		Application.OpenURL ("market://details?id=com.gartera.dev.offroadbussracerhilldriver");
	}
}
