using UnityEngine;

/// <summary>
/// Central pause, fail and complete state. Whenever ispauseActive is set, each frame freezes time
/// and mutes audio.
/// </summary>
public class GAMEStates : MonoBehaviour {

	public GameObject failed;
	public GameObject pause;
	public GameObject complete;
	public GameObject butttons;
	public GameObject loading;
	public static bool ispauseActive;
	public static bool isBtnClick;
	public int b;
	
	private bool isfail;
	private bool iscom;
	private int endCounter;
	// Use this for initialization
	void Start () {
		isBtnClick=false;	
		endCounter=0;
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
		Ads_Manager.ADMOB_INT_REQUEST();
		
	}
	void Update () {
		// endCounter delays the end panel. isfailed or isfinish sets it to 1, and the panel
		// appears when it reaches 40, 39 frames later. While it is nonzero, the other outcome is
		// blocked.
		if (endCounter > 0) {
			endCounter ++;
			if (endCounter == 40){
				endCounter =0;
				ispauseActive = true;
				if(isfail){
					failed.SetActive (true);
					
				}
				if(iscom){
					complete.SetActive (true);
					
				}
			}
		}
		if (ispauseActive) {
			Time.timeScale = 0;
			AudioListener.volume = 0;
		} else {
			AudioListener.volume = 1;
			Time.timeScale = 1;
		}
		// Escape toggles pause only while neither end panel is open.
		if (Input.GetKeyDown (KeyCode.Escape) && !failed.activeSelf && !complete.activeSelf) {
			if (butttons.activeSelf) {
				ispause(true);
			} 
			else {
				 ispause(false);
			}

		}
	}
	public void ispause(bool a){

		if (a) {
			butttons.SetActive(false);
			pause.SetActive(true);
			ispauseActive =true ;
		

		} else {
			butttons.SetActive(true);
						pause.SetActive (false);
			ispauseActive =false ;


				}
		}
	public void isfailed(){
		if (endCounter == 0) {	
			butttons.SetActive(false);
			endCounter = 1;
			isfail = true;
		}
	}
	public void isfinish(){
		if (endCounter == 0) {	
			// Level18 never updates opl. Elsewhere opl keeps the highest build index completed.
			if (Application.loadedLevelName != "Level18") {
				// GetInt returns 0 when opl has never been saved.
				if(PlayerPrefs.GetInt("opl") < Application.loadedLevel){
			
					PlayerPrefs.SetInt("opl",Application.loadedLevel);
				}
			}
			endCounter = 1;
			iscom = true;
			butttons.SetActive(false);
		}
	}
	// The spray button: hose hits count only while it is pressed.
	public void isspray(bool a){
		isBtnClick = a;
	}
	public void resetvalue(){
		ispauseActive = false;
		loading.SetActive (true);
	}
}
