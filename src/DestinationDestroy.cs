/*
 * Fails the level when this body touches anything tagged "Destroy", and counts PlaneCircle
 * triggers. Each circle is destroyed on entry. On the third, the cameras and jump objects switch
 * and the body freezes; three seconds later JumpPoint appears and RollingCam turns off.
 */
using UnityEngine;
using System.Collections;

public class DestinationDestroy : MonoBehaviour {
public GameObject RollingCam;
	public GameObject PlaneCam1;
	public GameObject PlaneCam2;
	public GameObject JumpPoint;
	public GameObject CompletePoint;
	public GameObject j1;
	public GameObject j2;
	public GameObject cfplanespd;
	public GameObject cam;
	public GAMEStates states;
	public bool isAct;
	public int i;
	// Use this for initialization
	void Start () {
	i = 0;
		isAct = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Destroy") {
			print ("water");
			states.isfailed();
			
		}
	}
	void OnTriggerEnter(Collider other){
		print ("ok");
		if (other.gameObject.tag == "Destroy") {
			print ("true");
			states.isfailed();
		}
		if (other.gameObject.name == "PlaneCircle"){
			
			i++;
			// Destroying the circle keeps it from being counted again.
			Destroy(other.gameObject);
			if(i==3){
				CompletePoint.SetActive(true);
				RollingCam.SetActive(true);
				PlaneCam1.SetActive(false);
				PlaneCam2.SetActive(false);

				cam.SetActive(false);
				GetComponent<Rigidbody>().isKinematic = true ;
				j1.SetActive(false);
				j2.SetActive(true);
				cfplanespd.SetActive(false);
				StartCoroutine (wait ());
				isAct =true;


			}
		}
	}
	/// <summary>
	/// WaitForSeconds runs on scaled time, so the delay stops while Time.timeScale is 0.
	/// </summary>
	IEnumerator wait(){
				yield return new WaitForSeconds(3);
				JumpPoint.SetActive(true);
				RollingCam.SetActive(false);

		}
}
