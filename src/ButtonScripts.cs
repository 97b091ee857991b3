/*
 * Button handlers for the menu and for play. They switch which cameras, menus and panels are
 * active, save the chosen option (1 to 4) under the PlayerPrefs key "oplll", and step through
 * three vehicle and speed displays. right and left share conut and n: right moves conut forward
 * and sets n, and left moves n back and copies it into conut, so the next right carries on from
 * there. Next, Menu and Restart call GAMEStates.resetvalue before they load a scene.
 */
using UnityEngine;

public class ButtonScripts : MonoBehaviour {
	public GameObject cam1;
	public GameObject cam2;
	public GameObject adds1;
	public GameObject adss2;
	public GameObject uiroot;
	public GameObject cam ;
	public GameObject mainmenu ;
	public GameObject env ;
	public GameObject Uicanvas ;
	public GameObject Limo1 ;
	
	public GameObject limo2 ;
	public GameObject limo3 ;
	public GameObject speed1 ;
	public GameObject speed2 ;
	public GameObject speed3 ;
	public GameObject start1 ;
	public GameObject start2 ;
	public GameObject start3 ;
	public GameObject lvl1 ;

	public GameObject Seletionpanel ;
	public GameObject PausePanel ;
	public GameObject failedpanel ;
	public GameObject CompletePanel ;
	private int a;
	public static bool isParent;
	public static bool NullisParent;
	public GAMEStates states ;
	
	public float conut ;
	public float coun2 ;
	public int b;
	public int n;

	
	
	// Use this for initialization
	void Start () {
	// isParent and NullisParent are static, so they keep their values across scene loads until
	// they are reset here.
	isParent = false;
	NullisParent = false;
	
	
	n = 0;
	
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		Ads_Manager.ADMOB_INT_REQUEST();
	
	}
	void Update(){
		
	}

	public void back (){

		cam1.SetActive (true);
		cam2.SetActive (false);
		mainmenu.SetActive (true);
		lvl1.SetActive (false);
		Uicanvas.SetActive (false);
		uiroot.SetActive (true);
		Ads_Manager.ShowInterstitial();
	}
	/// <summary>
	/// starrt2 to starrt4 and starrt below differ only in the number (1 to 4) they save under
	/// "oplll"; each also shows lvl1 and uiroot and hides Uicanvas.
	/// </summary>
	public void starrt2 (){
		lvl1.SetActive (true);
		uiroot.SetActive (true);
		Uicanvas.SetActive (false);
		PlayerPrefs.SetInt("oplll",2);
	}
	public void starrt3 (){
		lvl1.SetActive (true);
		uiroot.SetActive (true);
		Uicanvas.SetActive (false);
		PlayerPrefs.SetInt("oplll",3);
	}
	public void starrt4 (){
		lvl1.SetActive (true);
		uiroot.SetActive (true);
		Uicanvas.SetActive (false);
		PlayerPrefs.SetInt("oplll",4);
	}
	public void starrt (){
		PlayerPrefs.SetInt("oplll",1);
		lvl1.SetActive (true);
		uiroot.SetActive (true);
		Uicanvas.SetActive (false);

	}
	public void lvl1active (){
		lvl1.SetActive (false);

	}
	public void lvl2active (){
		lvl1.SetActive (true);
		
	}
	/// <summary>
	/// Moves forward one display. From conut 0, presses give 1 (limo2, speed2), then 2 (limo3,
	/// speed3), then 3 (Limo1, speed1). At 3 conut wraps to 0, so the fourth press shows limo2
	/// again.
	/// </summary>
	public void right (){


	conut++;
		if (conut ==  1) {
			
			n=1;
			Limo1.SetActive(false);
			limo3.SetActive(false);
			limo2.SetActive(true);
			speed1.SetActive(false);
			speed2.SetActive(true);
			speed3.SetActive(false);
		}

		if (conut ==  2) {
			n=2;
			limo3.SetActive(true);
			limo2.SetActive(false);
			Limo1.SetActive(false);
			speed3.SetActive(true);
			speed2.SetActive(false);
			speed1.SetActive(false);
			
			}
			if (conut ==  3) {
				n=3;
				limo3.SetActive(false);
				Limo1.SetActive(true);
				limo2.SetActive(false);
				speed3.SetActive(false);
				speed1.SetActive(true);
				speed2.SetActive(false);
				conut = 0;
			}
	}
	/// <summary>
	/// Moves back one display. n 2 shows limo2 and becomes 1, n 1 shows Limo1 and becomes 0, and n
	/// 3 shows limo3 and becomes 2. Only one branch runs per call, because each sets n lower than
	/// the tests after it. At n 0 nothing changes.
	/// </summary>
	public void left (){
		coun2++;

		if (n ==  1) {
			
			Limo1.SetActive(true);
			limo2.SetActive(false);
			limo3.SetActive(false);
			speed3.SetActive(false);
			speed2.SetActive(false);
			speed1.SetActive(true);	

			n = 0;
		}
		
		if (n ==  2) {
			
			Limo1.SetActive(false);
			limo3.SetActive(false);
			limo2.SetActive(true);
			speed1.SetActive(false);
			speed2.SetActive(true);
			speed3.SetActive(false);
			
			n = 1;
		}
		
		if (n ==  3) {
			
			limo3.SetActive(true);
			limo2.SetActive(false);
			Limo1.SetActive(false);
			speed3.SetActive(true);
			speed2.SetActive(false);
			speed1.SetActive(false);
			n = 2;
			coun2 = 0;

		}
		// After left from n 2, conut is 1, so the next right shows limo3.
		conut = n;
		


	}
	public void Play (){

		mainmenu.SetActive (false);
		uiroot.SetActive (false);
		cam.SetActive (true);
		env.SetActive (true);
		Uicanvas.SetActive (true);
	}
	/// <summary>
	/// resetvalue clears the static pause flag, which would otherwise survive the scene load and
	/// make GAMEStates keep Time.timeScale at 0. It also shows the loading object. loadedLevel+1 is
	/// the next scene by build index.
	/// </summary>
	public void Next(){
	
		states.resetvalue ();
		Application.LoadLevel (Application.loadedLevel+1);
		Ads_Manager.ShowInterstitial();
	}
	
	public void Menu(){
		states.resetvalue ();
		Application.LoadLevel ("MenuScene");
		Ads_Manager.ShowInterstitial();
	}
	public void Restart(){
	Ads_Manager.ShowInterstitial();
	states.resetvalue ();
	PausePanel.SetActive (false);
	Application.LoadLevel (Application.loadedLevelName);
	}
	/// <summary>
	/// b makes the pause panel alternate its two ad objects: the first pause shows adds1, and the
	/// second shows adss2 and resets b to 0.
	/// </summary>
	public void Pause()
	{
		Ads_Manager.ShowInterstitial();
		b++;
		PausePanel.SetActive (true);
		if(b==1)
		{
			adds1.SetActive(true);
			adss2.SetActive(false);
		} 
		if(b==2)
		{
			adss2.SetActive(true);
			adds1.SetActive(false);
			b=0;
		}
	}
	public void Resume(){
		AdController.initAdWithSectionId("YOUR_SECTION_ID" , AdController.TYPE_DISPLAY);
		AdController.loadAd();
		PausePanel.SetActive (false);
		
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
		
	}
	/// <summary>
	/// This handler and each one after it open one fixed store or social page with
	/// Application.OpenURL.
	/// </summary>
	public void More(){
		Application.OpenURL("market://search?q=pub:Sample+Games");
	}

	public void rate(){
		Application.OpenURL("market://details?id=com.samplegames.offroadbussracerhilldriver");
	}

	public void LoneSniper(){
		Application.OpenURL("market://details?id=com.samplegames.lonesniperarmyshooterwinter");
	}
	public void Bankrobber(){
		Application.OpenURL("market://details?id=com.samplegames.bankrobbery.crime.scene");
	}
	public void Horseracing(){
		Application.OpenURL("market://details?id=com.samplegames.horseracingvirtual");
	}
	public void fb(){
		Application.OpenURL("https://www.facebook.com/samplegames/");
	}
	public void elitesniper(){
		Application.OpenURL("market://details?id=com.samplegames.elitecommandosnipermission");
	}	
	public void jailbreekout(){
		Application.OpenURL("market://details?id=com.samplegames.jail.breakout.prison");
	}	
	public void angrycrocodile(){
		Application.OpenURL("market://details?id=com.samplegames.crocodileattacksim");
	}
	public void angrylion(){
		Application.OpenURL("market://details?id=com.samplegames.angrylioncityattack");
	}	
	public void dragonworrier(){
		Application.OpenURL("market://details?id=com.samplegames.draggonwarriorattack");
	}
}
