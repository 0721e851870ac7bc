/*
 * Moves one enemy left along its row until x = -4, then wears down that row's barricade. Hits cost
 * life until deathStart scores the kill and stops movement; death later lowers the live and all
 * counters and removes the enemy.
 */
using UnityEngine;

public class bercut : MonoBehaviour {
private Vector3 frvec;
private bool stp;
private GameObject bar;
public GameObject head;
public Transform box_x;
private start_game start_scr;
private float timeD;
public AudioClip sound1;
public AudioClip sound2;
public int life;
private vizitka_scr viz_sc;
	// Use this for initialization
	void Start () {
	viz_sc = GameObject.Find("vizitka_Y").GetComponent<vizitka_scr>();
	start_scr  = GameObject.Find("map").GetComponent<start_game>();
	timeD = 0;
	life = 2;
	frvec = transform.position;
	// The barricade is picked by row, so y = 2.3 rounds up to "barikada3"; if no such object
	// exists, bar stays null and this enemy does no barricade damage.
	bar = GameObject.Find("barikada"+Mathf.CeilToInt(frvec.y).ToString());
	}
	
	// Update is called once per frame
	void Update () {
	if (start_scr.loos) {Destroy(gameObject);}
	frvec= transform.position;
		if (!stp ) {
			if (transform.position.x > -4)
			{
				frvec.x -=Time.deltaTime*1.2f;
				transform.position = frvec;
			} else {
			animation.CrossFade("hit",0.2f);
			timeD+=Time.deltaTime;
			// While pusk is set, damage is timed, taking one point per second spent at the
			// barricade.
			if (bar!=null)
			if (timeD>1 && viz_sc.pusk) {bar.GetComponent<barry_scr>().life-=1; timeD=0;	}}
		}
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.name=="pula" || other.name=="pula_z") {
		Destroy(other.transform.parent.gameObject);
		// Life starts at 2, so the first two body hits only play hit2 and the third calls
		// deathStart.
		if (life!=0) {animation.CrossFade("hit2",0.1f); life-=1; } else {deathStart();}
		}
		if (other.name=="yarosh_bulet") {
			Destroy(GetComponent<BoxCollider2D>());
			deathStart();
		}
	}
	
	public void deathStart() {
		start_scr.schet+=8;
		start_scr.live_min+=0.2f;
		Destroy(head.GetComponent<BoxCollider2D>());
		Destroy(GetComponent<BoxCollider2D>());	
		if (Random.value<0.25f) {
			start_scr.box_bool=true;
			start_scr.box_pos=transform.position; }
		audio.clip=sound2;
		audio.Play();
		animation.CrossFade("death",0.1f);
		stp=true;
	}
	void death() {
		start_scr.live-=1; start_scr.all-=1;
		Destroy(gameObject);
	}
	void barhit() {
		if (bar!=null) 
		if (!viz_sc.pusk) {bar.GetComponent<barry_scr>().life-=1;	}
	}
	void ToGo() {
	animation.CrossFade("go",0.1f);
	}
}
