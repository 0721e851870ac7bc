/*
 * The same headshot rule for a zombie driven by green, worth 5 points, with the parent taken from
 * this object's own transform parent in Start.
 */
using UnityEngine;

public class headshot_z : MonoBehaviour {
	
	GameObject par;
	public GameObject blood;
	
	green par_scr;
	start_game start_scr;
	
	void Start () {
		start_scr = GameObject.Find("map").GetComponent<start_game>();
		par = transform.parent.gameObject;
		par_scr = par.GetComponent<green>();
	}
	
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other) {
		// pula spawns blood and destroys the bullet's parent; yarosh_bulet instead removes this
		// BoxCollider2D.
		if (other.name == "pula"){
			start_scr.schet = start_scr.schet + 5;
			GameObject bloodd = (GameObject) Instantiate(blood,other.transform.position,Quaternion.identity);
			bloodd.transform.Translate(0,0.3f,-5);
			Destroy(other.transform.parent.gameObject);
			par_scr.life = 0;
			par_scr.deathStart();
		}	
		
		if (other.name == "yarosh_bulet"){
			start_scr.schet = start_scr.schet + 5;
			Destroy(GetComponent<BoxCollider2D>());
			par_scr.life = 0;
			par_scr.deathStart();
		}			
		
		
		
	}
}
