/*
 * Fades a UISprite in from transparent to opaque white over three seconds, starting as soon as
 * this component starts.
 */
using UnityEngine;

public class pingpong : MonoBehaviour {
	public static bool isFading=false;
	private const float timeItTakesToFade = 3f;
	private bool isAppearing;
	public UISprite temp;
	private float currentTime;
	public float max = 1;
	public float speed = 5;
	private float time=10;
	private float fadeValue=1;

	// Use this for initialization
	void Start () {
		isFading=true;
	}
	
	// Update is called once per frame
	void Update () {
		if (isFading)
		{
			currentTime += Time.deltaTime;
			if (currentTime <= timeItTakesToFade)
			{
				// At 1.5 seconds alpha is 1.5/3 = 0.5. After three seconds the color stays as last
				// set.
				fadeValue=0+currentTime/timeItTakesToFade;
				temp.color = new Color(1f, 1f, 1f, fadeValue);
			}
			else
			{
			}
		}

	}
	void StartAppear ()
	{
		currentTime = 0.0f;
		isAppearing = true;
	}
}
