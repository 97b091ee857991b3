/*
 * Counts time down while the game isn't paused and shows it as minutes:seconds:hundredths. Once
 * time reaches zero, it calls isfailed on this object's GAMEStates every unpaused frame.
 */
using UnityEngine;

public class timerscript : MonoBehaviour {
	public UILabel timetext;
	public float time;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(!GAMEStates.ispauseActive)
		{
			time-=Time.deltaTime;
			int minutes = (int)time/60;  
			int seconds = (int)time%60;  
			// For 75.437 seconds this gives 1 minute, 15 seconds and 43 hundredths, shown as
			// 01:15:43.
			int fraction = (int)(time *100)%100;  
			
			if (time > 0) {  
				timetext.text = string.Format("{0:00}", minutes) + ":" + string.Format("{0:00}", seconds)+ ":" + string.Format("{0:00}", fraction);
			}
			else
			{
				gameObject.GetComponent<GAMEStates>().isfailed();
			
			}
		}
		
	}
}
