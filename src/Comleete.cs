/*
 * Reads the static ray flags each frame to fill two progress sprites. While both truck rays hit,
 * yellow grows by 0.03 per frame, and it drops to 0 as soon as either ray misses. When it is full,
 * the cameras swap, this body freezes and PassengerMove starts, once. The ComYellow pair works the
 * same way and calls isfinish once when full.
 */
using UnityEngine;

public class Comleete : MonoBehaviour {
	public  UISprite yellow;
	public  UISprite ComYellow;
	public GAMEStates states;
	public GameObject cam;
	public GameObject Passenger;
	public GameObject Point;
	public GameObject rcccam;
	public GameObject CarPoint;
	public GameObject PointCom;
	/// <summary>
	/// a, b, c and d are one-shot latches: 1 means the action has not run yet, and 2 means it has.
	/// </summary>
	public int a,b,c,d;
	// Use this for initialization
	void Start () {
		a = 1;
b=1;
c=1;
d=1;
	}
	
	// Update is called once per frame
	void Update () {
	if (RaYBackcom.isBack && RaYfrntcom.isFront) {
if (c==1){
				PointCom.SetActive(true);
				c=2;}
			
			ComYellow.fillAmount += 3f/100f;

		} 
		
		else if (!RaYBackcom.isBack || !RaYfrntcom.isFront) {
			ComYellow.fillAmount = 0f;
PointCom.SetActive(false);
}


if(ComYellow.fillAmount == 1f && d==1){
			states.isfinish();
			d=2;
		}
if (RaYTruckBack.isBack && RaYTruckFront.isFront) {
			if (b==1){
				Point.SetActive(true);
				b=2;}
			print ("allright");
			yellow.fillAmount += 3f/100f;

		} 
		
		else if (!RaYTruckBack.isBack || !RaYTruckFront.isFront) {
			yellow.fillAmount = 0f;
			Point.SetActive(false);
		}


		if(yellow.fillAmount == 1f && a==1){
			cam.SetActive (true);
			rcccam.SetActive (false);
			GetComponent<Rigidbody>().isKinematic = true ;
			Passenger.GetComponent<PassengerMove>().enabled = true ;
			CarPoint.SetActive(false);
			yellow.fillAmount = 0f;
			a=2;
		}
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "failed") {
			states.isfailed();
		}
	}
}
