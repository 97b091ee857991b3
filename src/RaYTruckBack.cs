/*
 * Casts a 4.21-unit backward ray each frame. A hit on RayColbck sets the static isBack true, and
 * any other hit sets it false; with no hit the flag stays unchanged.
 */
using UnityEngine;

public class RaYTruckBack : MonoBehaviour {
	private Ray ray = new Ray();
    private RaycastHit hit;
	public static bool isBack;
	// Use this for initialization
	void Start () {
		isBack = false;
	}
	void Update(){
		Vector3 forward = transform.TransformDirection(Vector3.back) * 3f;
		Debug.DrawRay(transform.position, forward, Color.green);
		if (Physics.Raycast(transform.position, forward, out hit,4.21f)){
	 	 
			 if(hit.collider.name=="RayColbck"){
				print ("colbck");
				isBack =true;
				
			}
			 else{
				isBack =false;
			}
		}
	}
}
