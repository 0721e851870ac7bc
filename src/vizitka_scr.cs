/*
 * A tap on this object's collider spends one start_game.vizitkaY charge, spawns obj and starts a
 * timer drawn as itt2's x scale; pusk stays true while the timer runs.
 */
using UnityEngine;

public class vizitka_scr : MonoBehaviour 
{
	public Transform obj;
	public GameObject itt;
	public GameObject itt2;
	int count;
	public bool pusk;
	
	Vector3 scl;
	
	start_game start_scr;

	// Use this for initialization
	void Start () 
	{
		scl = itt2.transform.localScale;
		scl.x = 0;
		itt2.transform.localScale = scl;
		
		start_scr = GameObject.Find("map").GetComponent<start_game>();
	}
	
	// Update is called once per frame
	void Update()
    {
		if(pusk)
		{
			scl = itt2.transform.localScale;
			// The bar starts at 6.486848 and shrinks by 0.5 per second, so the effect lasts about
			// 13 seconds before the spawned clone is destroyed.
			scl.x = scl.x - Time.deltaTime*0.5f;
			itt2.transform.localScale = scl;
			if(scl.x <0)
			{
				pusk = false;
				Destroy(GameObject.Find("vizit_m(Clone)"));
				scl.x = 0.1f;
			}
		}
	
		if(Input.touchCount == 1)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(0).position);
				RaycastHit hit;
				if(collider.Raycast(ray, out hit, 100.0f))
				{
					count = start_scr.vizitkaY;
					// A charge is spent only when some remain and no timer is running.
					if(count !=0 && !pusk )
					{		
					Instantiate(obj, new Vector3(-4.407606f,-1.505213f,2.293762f), Quaternion.identity);
					start_scr.vizitkaY = start_scr.vizitkaY - 1;
					itt.GetComponent<TextMesh>().text = start_scr.vizitkaY.ToString();
					scl.x = 6.486848f;
					itt2.transform.localScale = scl;
					pusk = true;	
					}
				}
			}
		}
	}
}
