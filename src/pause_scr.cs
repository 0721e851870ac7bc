/*
 * Pause button: a tap on its collider flips pause, and every frame the state is applied by playing
 * the matching animation and setting Time.timeScale to 0 or 1.
 */
using UnityEngine;

public class pause_scr : MonoBehaviour {
	
	public bool pause;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Because this runs each frame, setting pause from elsewhere also takes effect.
		if (pause) 
		{
			animation.Play("puse_play");
			Time.timeScale = 0;
		}
		else
		{
			animation.Play("puse_pose");
			Time.timeScale = 1;
		}
		
		if (Input.touchCount == 1 )
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				
				Ray _ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position); 
				RaycastHit hit;
				if(collider.Raycast(_ray, out hit, 100))
				{
					pause = !pause;
				}
			}
		}
	}
}
