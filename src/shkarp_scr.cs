/*
 * Two-step placement: a tap on this button's collider spends one start_game.shkarpY charge,
 * updates the counter, shows the Ramka frame and arms go; the next tap inside play_area spawns
 * Shkarp at that screen point and removes the frame.
 */
using UnityEngine;

public class shkarp_scr : MonoBehaviour {
	
	private Rect play_area;
	private start_game start_scr;
	private int count;
	public GameObject itt;
	public GameObject Ramka;
	public GameObject Shkarp;
	private bool go;
	public Camera g_camera;
	
	// Use this for initialization
	void Start () 
	{
		// play_area leaves out the left sixth and top ninth of the screen, e.g. at 1920x1080 it
		// covers x from 320 and y 0..960; its width equals the screen's, so it reaches past the
		// right edge.
		play_area =  new Rect(Screen.width/6, 0, Screen.width, (Screen.height/9)*8);
		
		
		start_scr = GameObject.Find("map").GetComponent<start_game>();
		g_camera = Camera.main;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		if (Input.touchCount == 1 )
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				if (play_area.Contains(Input.GetTouch(0).position))
				{
					// The placement check runs before the button check, so the tap that arms go
					// does not place in the same frame; the point comes from mousePosition at
					// depth 10 in front of the camera.
					if (go)
					{
						
						Vector3 mouse = new Vector3();
						mouse.x = (int)Input.mousePosition.x;
						mouse.y = (int)Input.mousePosition.y;
						mouse.z = 10;
						Instantiate(Shkarp, g_camera.ScreenToWorldPoint(mouse),Quaternion.identity);
						// Unity names an instance of a prefab with "(Clone)" appended, so this
						// finds the frame spawned from a prefab named ramka_shrarp.
						Destroy(GameObject.Find("ramka_shrarp(Clone)"));
						go = false;
					}
				}
			}
		}
		
		
		
		
		
		if (Input.touchCount == 1 )
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				
				Ray _ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position); 
				RaycastHit hit;
				if(collider.Raycast(_ray, out hit, 100))
				{
					count = start_scr.shkarpY;
					// Each button tap with charges left spends one, even if go is already armed.
					if (count != 0)
					{
						Instantiate(Ramka,new Vector3(-1.585033f,5.651523f,-1.807096f),Quaternion.identity);
						start_scr.shkarpY -= 1;
						itt.GetComponent<TextMesh>().text=start_scr.shkarpY.ToString();
						go = true;
					}
				}
			}
		}
	}
}
