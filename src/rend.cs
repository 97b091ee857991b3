/*
 * Handles garage-screen input. Each frame it casts a ray from the UI camera through the mouse. On
 * left-button release, it acts on the name of the collider hit: color names recolor all three
 * renderers, and "Go" leaves the garage for gameplay.
 */
using UnityEngine;
using System.Collections;

public class rend : MonoBehaviour {
	public Renderer reng;
	public Renderer reng2;
	public Renderer reng3;

	public GameObject loading,BgGrage,UiRoot,UIGamePlay,GarageHeli,PlayerHeli,Controls;
	Ray ray;
	RaycastHit hit;
	public Camera uicam;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		ray = uicam.ScreenPointToRay(Input.mousePosition);
		// A click that hits no collider is ignored.
		if(Physics.Raycast(ray, out hit))
		{
			if(Input.GetMouseButtonUp(0)){
				// These name checks are exact and case-sensitive.
				if(hit.collider.name=="red")
				{
					reng.material.color=Color.white;
					reng2.material.color=Color.white;
					reng3.material.color=Color.white;
				}
				if(hit.collider.name=="yellow")
				{reng.material.color=Color.yellow;
					reng2.material.color=Color.yellow;
					reng3.material.color=Color.yellow;
				}
				if(hit.collider.name=="Blue")
				{reng.material.color=Color.blue;
					reng2.material.color=Color.blue;
					reng3.material.color=Color.blue;
				}
				if(hit.collider.name=="Green")
				{reng.material.color=Color.green;
					reng2.material.color=Color.green;
					reng3.material.color=Color.green;
				}
				
				if(hit.collider.name=="Go")
				{
					// Raising this shared flag starts the sprite fade that fagde.Update runs.
					fagde.isFading=true;
					BgGrage.SetActive(false);
					UIGamePlay.SetActive(true);
					UiRoot.SetActive(true);
					GarageHeli.SetActive(false);
					PlayerHeli.SetActive(true);
					// Controls are enabled only after the coroutine resumes, at least one frame
					// later.
					StartCoroutine("wait");
					
				}
			}
		}
		
		
		
		
		if(Input.GetKeyDown(KeyCode.R))
		{
		}
		// These keys recolor only the first renderer.
		if(Input.GetKeyDown(KeyCode.T))
		{
			
			reng.material.color=Color.gray;
			
			
		}
		if(Input.GetKeyDown(KeyCode.Y))
		{
			
			reng.material.color=Color.blue;
			
			
		}
		
		
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(0);
		Controls.SetActive(true);
	}
}
