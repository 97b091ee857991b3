/*
 * Level select screen. Start deactivates the entries of levels up to the index saved under "opl".
 * Escape or Back returns to MenuScene, and each levelN handler loads the scene named LevelN and
 * shows the loading object.
 */
using UnityEngine;

public class LevelsScript : MonoBehaviour {

	public GameObject[] levels;
	public GameObject loading;
	public int i;
	// Use this for initialization
	void Start () {
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
		// GAMEStates.isfinish saves Application.loadedLevel, a build index, under "opl" and only
		// ever raises it; the key reads 0 until it is first set.
		int j = PlayerPrefs.GetInt("opl");
		// The bound is inclusive: opl 3 deactivates levels[0] through levels[3], so levels needs
		// at least opl+1 entries. This loop's i is local and leaves the public field i unchanged.
		for (int i =0; i<=j;i++)
						levels [i].SetActive (false);

		Ads_Manager.ADMOB_INT_REQUEST();
		}
	
	// Update is called once per frame
	void Update () {
		// Escape returns to the menu scene, the same as Back.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("MenuScene");
			Ads_Manager.ShowInterstitial();
		}
	
	}
	public void Back(){
		Application.LoadLevel("MenuScene");
		Ads_Manager.ShowInterstitial();
	}
	public void Go(){
		
		}
	/// <summary>
	/// level1 to level18 differ only in the name of the scene they load.
	/// </summary>
	public void level1(){
		Application.LoadLevel ("Level1");
		loading.SetActive (true);
		
	}
	public void level2(){
		Application.LoadLevel ("Level2");
		loading.SetActive (true);
		
	}
	public void level3(){
			Application.LoadLevel ("Level3");
		loading.SetActive (true);
		
	}
	public void level4(){
		Application.LoadLevel ("Level4");
		loading.SetActive (true);
		
	}
	public void level5(){
		Application.LoadLevel ("Level5");
		loading.SetActive (true);
		
	}
	public void level6(){
		Application.LoadLevel ("Level6");
		loading.SetActive (true);
		
	}
	public void level7(){
		Application.LoadLevel ("Level7");
		loading.SetActive (true);
		
	}
	public void level8(){
		Application.LoadLevel ("Level8");
		loading.SetActive (true);
		
	}
	public void level9(){
		Application.LoadLevel ("Level9");
		loading.SetActive (true);
		
	}
	public void level10(){
		Application.LoadLevel ("Level10");
		loading.SetActive (true);
		
	}
	public void level11(){
		Application.LoadLevel ("Level11");
		loading.SetActive (true);
		
	}
	public void level12(){
		Application.LoadLevel ("Level12");
		loading.SetActive (true);
		
	}
	public void level13(){
		Application.LoadLevel ("Level13");
		loading.SetActive (true);
		
	}
	public void level14(){
		Application.LoadLevel ("Level14");
		loading.SetActive (true);
		
	}
	public void level15(){
		Application.LoadLevel ("Level15");
		loading.SetActive (true);
		
	}
	public void level16(){
		Application.LoadLevel ("Level16");
		loading.SetActive (true);
		
	}
	public void level17(){
		Application.LoadLevel ("Level17");
		loading.SetActive (true);
		
	}
	public void level18(){
		Application.LoadLevel ("Level18");
		loading.SetActive (true);
		
	}
}
