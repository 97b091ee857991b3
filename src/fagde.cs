/*
 * Fades this object's sprite out, from opaque to fully transparent dark gray, over half a second
 * whenever another script raises the shared static isFading flag. When the time is up, it clears
 * the flag and resets its timer.
 */
using UnityEngine;

public class fagde : MonoBehaviour {
	public static bool isFading = false;
	private const float timeItTakesToFade = 0.5f;
	public SpriteRenderer temp;
	private float currentTime;
	private float time=2;
	private float fadeValue=1;
	private bool isAppearing;
	public static bool isFadeLevel;
	// Use this for initialization
	void Start () {
		temp=gameObject.GetComponent<SpriteRenderer>();
	
	}
	void Awake ()
	{
	}
	// Update is called once per frame
	void Update () {
		if (isFading)
		{
			currentTime += Time.deltaTime;
			if (currentTime <= timeItTakesToFade)
			{
				// Alpha falls in a straight line, so at currentTime 0.25 it is 1 - 0.25/0.5 = 0.5.
				fadeValue=1-currentTime/timeItTakesToFade;
				temp.color = new Color(0.1f, 0.1f, 0.1f, fadeValue);
			}
			else
			{
				isFading=false;
				StartAppear();
			}
		}
	
		
	}

	void StartFade ()
	{
		currentTime = 0.0f;
	}

	void StartAppear ()
	{
		currentTime = 0.0f;
		isAppearing = true;
	}
}
