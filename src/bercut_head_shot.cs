/*
 * Handles hits on a bercut's head collider. Any head hit gives 5 points, sets the parent's life to
 * 0 and runs its deathStart, which adds its own 8 points.
 */
using UnityEngine;

public class bercut_head_shot : MonoBehaviour {
public GameObject par;
public GameObject blood;
private start_game start_scr;
private bercut par_scr;
	// Use this for initialization
	void Start () {
	start_scr =GameObject.Find("map").GetComponent<start_game>();
	par_scr = par.GetComponent<bercut>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter2D (Collider2D other) {
	if (other.name=="pula" || other.name=="pula_z"){
		start_scr.schet=start_scr.schet+5;
		GameObject bl = (GameObject)Instantiate(blood,other.transform.position,Quaternion.identity);
		// The blood effect is shifted 0.3 up and 5 back along z from the bullet's position.
		bl.transform.Translate(0f,0.3f,-5f);
		Destroy(other.transform.parent.gameObject);
		par_scr.life=0;
		par_scr.deathStart();
	}
	if (other.name=="yarosh_bulet") {
		start_scr.schet=start_scr.schet+5;
		Destroy(GetComponent<CircleCollider2D>());
		par_scr.life=0;
		par_scr.deathStart();
	}
	}
}
