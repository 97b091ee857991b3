using UnityEngine;

public class CamScript : MonoBehaviour {
public Transform obj;
public int digrees;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		// Orbits obj around world up at digrees degrees per second, independent of frame rate.
		transform.RotateAround (obj.position , Vector3.up, digrees * Time.deltaTime) ;
	}
}
