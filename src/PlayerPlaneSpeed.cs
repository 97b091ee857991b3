using UnityEngine;

public class PlayerPlaneSpeed : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey (KeyCode.P)) {
			// Holding P moves forward at 20 units per second with gravity off. Releasing P
			// restores gravity.
			transform.Translate(Vector3.forward * 20 * Time.deltaTime );
			GetComponent<Rigidbody>().useGravity = false;
   }else {
			GetComponent<Rigidbody>().useGravity = true;
		
	}
}
}
