/*
 * Casts a 4.21-unit forward ray each frame. A hit on RayColfrnt sets the static isFront true, and
 * any other hit sets it false; with no hit the flag stays unchanged.
 */
using UnityEngine;

public class RaYTruckFront : MonoBehaviour {
	private Ray ray = new Ray();
    private RaycastHit hit;
	public static bool isFront;
	// Use this for initialization
	void Start () {
		isFront = false;
	}
	void Update(){
		Vector3 forward = transform.TransformDirection(Vector3.forward) * 3f;
		Debug.DrawRay(transform.position, forward, Color.green);
		if (Physics.Raycast(transform.position, forward, out hit,4.21f)){
	 	 
			 if(hit.collider.name=="RayColfrnt"){
				print ("colfnt");
				isFront =true;
			
			}
			 else{
				isFront =false;
			
		}
	}
}
}
