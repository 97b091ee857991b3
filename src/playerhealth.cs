using UnityEngine;

public class playerhealth : MonoBehaviour {
	public static float playerhlth;
	public GAMEStates states;
	public Transform helthtxt;
	// Use this for initialization
	void Start () {
		playerhlth=100;
	}
	
	// Update is called once per frame
	void Update () {
		// This runs every frame while health stays at or below zero, so isfailed is called
		// repeatedly.
		if(playerhlth<=0)
		{
			states.isfailed();
		}
		// Bar width tracks health as a fraction of 100; at 40 health the scale is 0.4.
		helthtxt.localScale=new Vector3(playerhlth/100,1,1);
	
	}
	public static void sethealth()
	{
		// Each call removes a tenth of a point, so 1000 calls empty a full bar.
		playerhlth-=0.1f;
	}
	private int i;
	
}
