/*
 * Moves one enemy left along its row at one unit per second until x = -4, then wears down that
 * row's barricade. Unlike bercut, only "pula" shots hurt its body, and a kill scores 10 with a 30%
 * crate chance. gob turns false once the enemy is shot or reaches the barricade.
 */
using UnityEngine;

public class green : MonoBehaviour {
private Vector3 frvec;
private bool stp;
public bool gob;
public AudioClip sound1;
private start_game start_scr;
public Transform box_x;
private GameObject bar;
private float timeD;
public GameObject head;
public int life;
private vizitka_scr viz_sc;
	void Start () {
	viz_sc=GameObject.Find("vizitka_Y").GetComponent<vizitka_scr>();
	start_scr  = GameObject.Find("map").GetComponent<start_game>();
	timeD = 0;
	gob =true;
	life=2;
	frvec = transform.position;
	bar = GameObject.Find("barikada"+Mathf.CeilToInt(frvec.y).ToString());
	}
	
	void Update () {
	// Destroy is deferred to the end of the frame, so the rest of Update still runs this frame
	// after a loss.
	if (start_scr.loos) {Destroy(gameObject);}
	frvec= transform.position;
		if (!stp ) {
			if (transform.position.x > -4)
			{
				frvec.x -=Time.deltaTime*1f;
				transform.position = frvec;
			} else {
			gob=false;
			animation.CrossFade("hit",0.2f);
			timeD+=Time.deltaTime;
			if (bar!=null)
			if (timeD>1 && viz_sc.pusk) {bar.GetComponent<barry_scr>().life-=1; timeD=0;	}
			}
		}
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.name=="pula") {
		gob = false;
		Destroy(other.transform.parent.gameObject);
		 // Life 2 means two body hits play hit2 and the third kills: 2, then 1, then 0, then
		 // deathStart.
		 if (life!=0) {Debug.Log("ff"); animation.CrossFade("hit2",0.1f); life-=1; } else {deathStart();}
		}
		if (other.name=="yarosh_bulet") {
		Destroy(GetComponent<BoxCollider2D>());
		Destroy(head.GetComponent<BoxCollider2D>());
		life=0;
		 deathStart();
		}
	}
	public void deathStart() {
		start_scr.schet+=10;
		start_scr.live_min+=0.2f;
		Destroy(GetComponent<BoxCollider2D>());
		Destroy(head.GetComponent<BoxCollider2D>());
		if (Random.value<0.3f)
		{	start_scr.box_bool=true;
			start_scr.box_pos=transform.position;
		}		
		audio.clip=sound1;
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
