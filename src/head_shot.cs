/*
 * Headshot trigger on a zombie's head: any of three projectile names adds 2 to the shared score in
 * start_game and kills the parent's zomby_scr at once by zeroing life and calling deathStart.
 */
using UnityEngine;

public class head_shot : MonoBehaviour {
	
	public GameObject par;
	public GameObject blood;
	
	zomby_scr par_scr;
	start_game start_scr;
	
	void Start () {
		start_scr = GameObject.Find("map").GetComponent<start_game>();
		par_scr = par.GetComponent<zomby_scr>();
	}
	
	void Update () {
	
	
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		// For pula it also spawns blood at the bullet, moved up 0.3 and by -5 on z, and destroys
		// the bullet's parent object.
		if (other.name == "pula"){
			start_scr.schet = start_scr.schet + 2;
			GameObject bloodd = (GameObject) Instantiate(blood,other.transform.position,Quaternion.identity);
			bloodd.transform.Translate(0,0.3f,-5);
			Destroy(other.transform.parent.gameObject);
			par_scr.life = 0;
			par_scr.deathStart();
		}	
		
		if (other.name == "yarosh_bulet"){
			start_scr.schet = start_scr.schet + 2;
			// The other two projectiles remove this head collider instead, so it raises no further
			// trigger events.
			Destroy(GetComponent<CircleCollider2D>());
			par_scr.life = 0;
			par_scr.deathStart();
		}			
		
		if (other.name == "pula_z"){
			start_scr.schet = start_scr.schet + 2;
			Destroy(GetComponent<CircleCollider2D>());
			par_scr.life = 0;
			par_scr.deathStart();
		}			
	}
}
