/*
 * Eases the object's rotation toward destEuler; each changecam call turns the target 90 degrees
 * about y.
 */
using UnityEngine;

public class Camchange : MonoBehaviour {
	public float rotationAmount;
	public float rotationSpeed;
	public Vector3 destEuler = new Vector3(0, 0, 0);
	private Vector3 currEuler = new Vector3(0, 0, 0);

	// Use this for initialization
	void Start () {
		rotationAmount = 90f;
		rotationSpeed = 3f;
		transform.eulerAngles = destEuler;
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame closes deltaTime*3 of the remaining gap, about 5% at 60 fps.
		currEuler = Vector3.Lerp(currEuler, destEuler, Time.deltaTime * rotationSpeed);
		transform.eulerAngles = currEuler;
	}
	public void changecam(){
		destEuler.y += rotationAmount;
	}
}
