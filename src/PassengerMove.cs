using UnityEngine;

public class PassengerMove : MonoBehaviour {
	
	public Transform target;
	public float speed = 0.1f ; 
	public Animator walk;
	public RuntimeAnimatorController anim;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		walk.runtimeAnimatorController = anim;

		 // speed is in units per second, so 0.1 covers one unit in ten seconds. MoveTowards never
		 // overshoots the target.
		 float step=speed*Time.deltaTime;
		transform.position= Vector3.MoveTowards(transform.position,target.position,step);

	}
}
