using UnityEngine;

public class playerPrefNewBehaviourScript : MonoBehaviour {
	public GameObject limo1,limo2,limo3,limo4;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Read every frame; objects are only ever activated here, never deactivated, and a missing
		// key yields 0, which shows none.
		int chosen=PlayerPrefs.GetInt("oplll");

		if(chosen==1)
		{limo1.SetActive(true);
		}
		if(chosen==2)
		{limo2.SetActive(true);
		}
		if(chosen==3)
		{limo3.SetActive(true);
		}
		if(chosen==4)
		{limo4.SetActive(true);
		}


	}
}
