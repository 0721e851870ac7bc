/*
 * Touch button for a limited charge: a tap on its collider spends one start_game.kulyaY charge,
 * updates the counter TextMesh, shows the Ramka frame and sets Yar on the gun found on spher.
 */
using UnityEngine;

public class kulya_YAR : MonoBehaviour {
	
	public int count;
	public Transform stars;
	start_game start_scr;
	public GameObject itt;
	public GameObject spher;
	public GameObject Ramka;
	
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
				// Only a single touch that begins on this object's 3D collider, within 100 units
				// along the ray, counts.
				if(collider.Raycast(_ray, out hit, 100))
				{
					count = start_scr.kulyaY;
					if (count != 0)
					{
						// Checking Yar first keeps a second tap from spending another charge while
						// the mode is still on.
						if (!spher.GetComponent<gun>().Yar)
						{
							Instantiate(Ramka,new Vector3(-4.490524f,5.651523f,-1.807096f),Quaternion.identity);
							start_scr.kulyaY -= 1;
							itt.GetComponent<TextMesh>().text=start_scr.kulyaY.ToString();
							spher.GetComponent<gun>().Yar = true;
						}
					}
				}
			}
		}
	}
}
