/*
 * Counts particle hits on objects tagged DestroyFire1 to DestroyFire4 in the static counters i, j,
 * k and f, but only while GAMEStates.isBtnClick is set. FireL1 and FireL2 read and reset these
 * shared statics.
 */
using UnityEngine;

public class Particalcollission : MonoBehaviour {
	public static int i;
	public static int j;
	public static int k;
	public static int f;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnParticleCollision(GameObject other){
		
		if (other.tag == "DestroyFire1"&&GAMEStates.isBtnClick) {
			
			i++;
			
			print (i);
		}
		if (other.tag == "DestroyFire2"&&GAMEStates.isBtnClick) {
			
			j++;
			
			print (j);
		}
		if (other.tag == "DestroyFire3"&&GAMEStates.isBtnClick) {
			
			k++;
			
			print (k);
		}
		if (other.tag == "DestroyFire4"&&GAMEStates.isBtnClick) {
			
			f++;
			
			print (f);
		}
	}
}
