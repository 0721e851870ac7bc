using UnityEngine;

public class box_scr : MonoBehaviour {
private start_game start_scr;
public GameObject text_kol;
public GameObject text_kul;
public GameObject text_shkarp;
public GameObject text_vizit;
public int type;
	// Use this for initialization
	void Start () {start_scr  = GameObject.Find("map").GetComponent<start_game>();
	// The type is read once at spawn, so later changes to start_scr.type do not affect this crate.
	type=start_scr.type;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount == 1) {
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);		
				RaycastHit hit;
				// Physics.Raycast hits only 3D colliders. A crate sends "Selected" only when the nearest hit
				// is its own collider, so one tap picks up one crate once.
				if (Physics.Raycast(ray, out hit) && hit.collider==collider) {
						Debug.Log("fhhf");
						hit.collider.SendMessage("Selected");	
				}
			}
		}
		
	}
	/// <summary>
	/// Types 1 to 4 each add one to a stock and refresh its label. Any other type adds nothing but
	/// still removes the crate.
	/// </summary>
	public void Selected() {
		if (type==1) {start_scr.pokrishka+=1;
		Instantiate(text_kol,transform.position,Quaternion.identity);
		GameObject.Find("New Text_pok").GetComponent<TextMesh>().text=start_scr.pokrishka.ToString();
		}
		if (type==2) {start_scr.kulyaY+=1;
		Instantiate(text_kul,transform.position,Quaternion.identity);
		GameObject.Find("New Text_kulya").GetComponent<TextMesh>().text=start_scr.kulyaY.ToString();}
		if (type==3) {start_scr.shkarpY+=1;
		Instantiate(text_shkarp,transform.position,Quaternion.identity);
		GameObject.Find("New Text_shkarp").GetComponent<TextMesh>().text=start_scr.shkarpY.ToString();
		}
		if (type==4) {start_scr.vizitkaY+=1;
		Instantiate(text_vizit,transform.position,Quaternion.identity);
		GameObject.Find("New Text_vizinka").GetComponent<TextMesh>().text=start_scr.vizitkaY.ToString();}
		// The parent is destroyed, so the whole crate goes and not only this child.
		Destroy(transform.parent.gameObject);
		}
	public void destr(){Destroy(transform.parent.gameObject);}
}
