/*
 * Each frame casts a 0.4-unit ray forward. When it hits a collider tagged Player, it swaps cam for
 * rcccam, hides point and Passenger, and makes the player's rigidbody non-kinematic so physics
 * moves it again.
 */
using UnityEngine;

public class PassnerRay : MonoBehaviour {
	private Ray ray = new Ray();
    private RaycastHit hit;
	public static bool isBack;
	public GameObject cam ;
	public GameObject point ;
	public GameObject Passenger ;
	public GameObject rcccam ;
	public GameObject Player;
	
	
	void Start () {
	
		isBack = false;
	}
	void Update(){
	
		Vector3 forward = transform.TransformDirection(Vector3.forward) * 0.4f;
		Debug.DrawRay(transform.position, forward, Color.green);
		if (Physics.Raycast(transform.position, forward, out hit,0.4f))
		{
		 if(hit.collider.tag=="Player"){
				print ("true");
				cam.SetActive (false);
				point.SetActive(false);
				Passenger.SetActive(false);
				rcccam.SetActive(true);
				Player.GetComponent<Rigidbody>().isKinematic = false;
				
			}
			
		}
	
	}
}
