/*
 * Shrinks the fire as spray hits in Particalcollission.i add up. At 300 its minimum size becomes
 * 7; past 1000 it is zeroed, the level finishes and the counter resets.
 */
using UnityEngine;

public class FireL1 : MonoBehaviour {
	public GameObject Fire;
	public GAMEStates states;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Particalcollission.i >= 300) {
		
			Fire.GetComponent<EllipsoidParticleEmitter>().minSize = 7;
		}
		if (Particalcollission.i > 1000) {
			Fire.GetComponent<EllipsoidParticleEmitter>().minSize = 0;
			Fire.GetComponent<EllipsoidParticleEmitter>().maxSize = 0;

		
			states.isfinish();
			fade.fadeIn =true;
			Particalcollission.i=0;

			
		}
	}
}
