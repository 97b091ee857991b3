/*
 * Handles two fires, driven by Particalcollission.i and j. At 300 hits a fire's minimum size
 * becomes 7. Past 500 it is zeroed, its inner core is hidden, the fade starts and its counter
 * resets.
 */
using UnityEngine;

public class FireL2 : MonoBehaviour {
	public GameObject Fire1;
	public GameObject fire2;
	public GameObject InnerCore1;
	public GameObject InnerCore2;
	public GAMEStates states;
	public bool isact1;
	public bool isact2;
	// Use this for initialization
	void Start () {
	isact1 = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Particalcollission.i >= 300) {
			
			Fire1.GetComponent<EllipsoidParticleEmitter>().minSize = 7;
		}
		if (Particalcollission.i > 500) {
			Fire1.GetComponent<EllipsoidParticleEmitter>().minSize = 0;
			Fire1.GetComponent<EllipsoidParticleEmitter>().maxSize = 0;
			InnerCore1.SetActive(false);
			isact1 =true ;
			fade.fadeIn =true;
			Particalcollission.i=0;
			
		}
		if (Particalcollission.j >= 300) {
			
			fire2.GetComponent<EllipsoidParticleEmitter>().minSize = 7;
		}
		if (Particalcollission.j > 500) {
			fire2.GetComponent<EllipsoidParticleEmitter>().minSize = 0;
			fire2.GetComponent<EllipsoidParticleEmitter>().maxSize = 0;
			InnerCore2.SetActive(false);
			Particalcollission.j=0;
			isact2 = true;
			fade.fadeIn =true;
		}


		// Nothing here clears isact1 or isact2, so once both are set isfinish is called every
		// frame; GAMEStates ignores these calls while its end counter is running.
		if(isact1 && isact2){
			states.isfinish ();
		}
		
	}
}
