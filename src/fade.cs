using UnityEngine;

public class fade : MonoBehaviour {
	
	public UIPanel MyMenuGroup ;
	public static bool fadeIn ;
	public static bool fadeInnn ;
	public static bool Fadeout ;
	public static bool fadeoutMenu ;
	public static bool FadeINMenu ;
	
	// Use this for initialization
	void Start () {
		fadeInnn = true ;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(fadeoutMenu){
			
			// Alpha drops by one per second, so a full fade takes one second.
			MyMenuGroup.alpha = MyMenuGroup.alpha - Time.deltaTime ;
			
			if(MyMenuGroup.alpha <= 0f){
				MyMenuGroup.alpha = 0f ;
				fadeoutMenu = false ;
			}
		}
		if(fadeIn){
			MyMenuGroup.alpha = MyMenuGroup.alpha + Time.deltaTime ;
			if(MyMenuGroup.alpha >= 1f){
				MyMenuGroup.alpha = 1f ;
				fadeIn = false ;
			}
		}
		
	}
}
