/*
 * Boss enemy: it walks between random points on the right of the field, flipping a vertical
 * direction each time it arrives, loses life to bullet triggers, and on death scores 50, may drop
 * box_x and stops moving. putin_fire fires once whenever gob is true and clears it; Start and fire
 * set it. It shares schet, all_bosses, live, all and loos with start_game.
 */
using UnityEngine;

public class putin : MonoBehaviour {
	
	Vector3 frvec;
	bool stp;
	GameObject bar;
	public bool gob;
	
	public Transform box_x; 
	start_game start_scr;
	
	public AudioClip sound1;
	public AudioClip sound2;
	
	public int life;
	
	Animator put_anim;
	
	Vector3 whereToGo; 
	public float speed;
	public int dir;
	vizitka_scr viz_sc;
	
	
	void Start () {
		gob = true;
		dir = -1;
		speed =2.0f;
		whereToGo.z = -4.0f; 
		whereToGo.x = 3;
		whereToGo.y = Random.value*4 ;
		
		put_anim = GetComponent<Animator>();
		viz_sc = GameObject.Find("vizitka_Y").GetComponent<vizitka_scr>();
		
		start_scr = GameObject.Find("map").GetComponent<start_game>();
		frvec = transform.position;
		// The barricade is chosen by rounding the spawn y up, e.g. y = -1.3 gives barikada-1;
		// barhit damages it only if that object exists and vizitka_Y's pusk is false.
		bar = GameObject.Find("barikada" + Mathf.CeilToInt(frvec.y).ToString());
		start_scr.all_bosses = start_scr.all_bosses - 1;
		
	}
	
	void Update () {
		
		if (Random.value < 0.01f)
		{
			put_anim.SetInteger("Int",10);
		}
		
		// Once start_scr.loos is set the boss destroys itself.
		if (start_scr.loos)
		{
			Destroy(gameObject);
		}
		if (!stp)
		{
			if (whereToGo != null ) 
			{ 
				float step = speed*Time.deltaTime; 
				
				transform.position = Vector3.MoveTowards(transform.position , whereToGo , step);
				
				// Arrival means within about 0.45 units, a squared distance under 0.2; dir then
				// flips and the next target gets x in 3..5 and y in 0..4 on the side dir gives,
				// e.g. dir 1 and Random.value 0.5 give y = 2.
				if ((transform.position - whereToGo).sqrMagnitude < 0.2) 
				{ 
					dir = dir*-1;
					
						whereToGo.x = (Random.value - 0.5f)*2 +4 ; 
						whereToGo.y = Random.value*4*dir;
						if (dir == 1)
						{
							put_anim.SetInteger("Int",1);
						}
						if (dir == -1)
						{
							put_anim.SetInteger("Int",-1);
						}
				} 
			} 
		}
		
		
	
	}
	void OnTriggerEnter2D(Collider2D other) {
		if (other.name == "pula"){
			Destroy(other.transform.parent.gameObject);
			// Hits lower life only while it is positive; the next hit after that calls deathStart.
			if (life >0)
			{
				put_anim.SetInteger("Int",5);
				life = life -1;
			}
			else
			{
				deathStart();
			}
			
		}
		
		if (other.name == "yarosh_bulet"){
			Destroy(other.transform.parent.gameObject);
			if (life >0)
			{
				put_anim.SetInteger("Int",5);
			    // A yarosh_bulet takes 3, so life can drop below zero, e.g. 1 becomes -2.
			    life = life -3;
			}
			else
			{
				deathStart();
			}
			
		}
		
	}
	
	/// <summary>
	/// Removing the BoxCollider2D stops further hits, and stp halts movement in Update.
	/// </summary>
	public void deathStart()
	{
		start_scr.schet = start_scr.schet + 50;
		start_scr.all_bosses = start_scr.all_bosses -1;
		Destroy(GetComponent<BoxCollider2D>());
		if (Random.value < 0.9f)
			{
				Instantiate(box_x,transform.position,Quaternion.identity);
			}
		gob = false;
		audio.clip = sound2;
		audio.Play();
		put_anim.SetLayerWeight(1,0);
		put_anim.SetInteger("Int",20);
		stp = true;
	}
	void death()
	{
		// Lowers start_game's live and all counters before the boss object is destroyed.
		start_scr.live -=1;
		start_scr.all -=1;
		Destroy(gameObject);
	}
	void barhit()
	{
		if (bar!= null && !viz_sc.pusk)
		{
			bar.GetComponent<barry_scr>().life -=1;
		}
	}
	
	
	void ToGo()
	{
		// Restores Animator layer 1, which deathStart sets to weight 0.
		put_anim.SetLayerWeight(1,1);
	}
	
	void fire()
	{
		gob = true;
	}
	
}
