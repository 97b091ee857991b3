/*
 * Entering a trigger tagged "point" hides that point and shows txt. Hitting "HeliDestroypoint"
 * shows obj's child "2", hides its child "body", starts the fade and fails the level.
 */
using UnityEngine;

public class HeliDestroy : MonoBehaviour {
public GameObject obj;
	public GameObject point;
	public GameObject txt;
	public GAMEStates states;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider coll){
		if (coll.gameObject.tag == "point") {
			print ("tct");
			point.SetActive (false);
			txt.SetActive (true);
		}



	}
	void OnCollisionEnter(Collision col){
		if (col.collider.tag == "HeliDestroypoint") {
			print ("noj");

			obj.transform.FindChild ("2").gameObject.SetActive (true);
			obj.transform.FindChild ("body").gameObject.SetActive (false);
			fade.fadeIn =true;

			states.isfailed();
			print ("noj");

		}
	}
}
