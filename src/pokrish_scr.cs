/*
 * Repair button: a tap on its collider, while start_game.pokrishka charges remain, spends one,
 * updates the counter text and restores the weakest barricade to 20 life with a stars effect.
 */
using UnityEngine;

public class pokrish_scr : MonoBehaviour {
	
	public int count;
	int small;
	int num;
	public Transform stars;
	start_game start_scr;
	public GameObject itt;
	
	// Use this for initialization
	void Start () {
		
		start_scr = GameObject.Find("map").GetComponent<start_game>();
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount == 1 )
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				
				Ray _ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position); 
				RaycastHit hit;
				if(collider.Raycast(_ray, out hit, 100))
				{
					count = start_scr.pokrishka;
					if (count != 0)
					{
						// small starts at 20, so only a barricade below 20 life is picked; if none
						// is, num keeps its value from the previous use, 0 at first.
						small = 20;
						start_scr.pokrishka -= 1;
						itt.GetComponent<TextMesh>().text=start_scr.pokrishka.ToString();
						// Scans the objects barikada-4 through barikada4, each of which must exist
						// with a barry_scr; ties keep the lowest index, e.g. lives 20, 5, 5 pick
						// the first 5.
						for (int i = -4; i<5;i++)
						{
							if (small > GameObject.Find("barikada"+i.ToString()).GetComponent<barry_scr>().life)
							{
								small = GameObject.Find("barikada"+i.ToString()).GetComponent<barry_scr>().life;
								num = i;
							}
						}
						GameObject.Find("barikada"+num.ToString()).GetComponent<barry_scr>().life = 20;
						Instantiate(stars,GameObject.Find("barikada"+num.ToString()).transform.position,Quaternion.identity);
					}
				}
			}
		}
	}
}
