/*
 * Drives one zombie: it walks left until x reaches -4, then attacks the barricade picked by its
 * row, and reacts to bullets by losing life, stopping or dying. Kills add score through
 * start_game, and death removes the zombie from start_game's live and all counts.
 */
using UnityEngine;


public class zomby_scr : MonoBehaviour
{
	Vector3 frvec;
	bool stp;
	GameObject bar;
	public GameObject head;
	public Transform box_x;
	start_game start_scr;
	float timeD;
	public AudioClip sound1;
	public AudioClip sound2;
	public int life;
	vizitka_scr viz_sc;
	// Use this for initialization
	void Start () 
	{
		viz_sc = GameObject.Find("vizitka_Y").GetComponent<vizitka_scr>();
		start_scr = GameObject.Find("map").GetComponent<start_game>();
		timeD = 0;
		
		frvec =	transform.position;
		// The barricade name comes from the rounded-up start height, e.g. y = 2.3 gives barikada3.
		bar = GameObject.Find("barikada"+Mathf.CeilToInt(frvec.y).ToString());
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(start_scr.loos)
		{
			Destroy(gameObject);
		}
		
		frvec = transform.position;
		if(!stp)
		{
			if(transform.position.x > -4)
			{
				frvec.x = frvec.x-Time.deltaTime*1;
				transform.position = frvec;
			}	
			else
			{
				animation.CrossFade("hit",0.2f);
				timeD = timeD + Time.deltaTime;
				// Damage here happens about once per second and only while pusk is true; barhit
				// damages only while pusk is false.
				if(bar != null && timeD > 1 && viz_sc.pusk)
				{
					bar.GetComponent<barry_scr>().life = bar.GetComponent<barry_scr>().life - 1;
					timeD = 0;
				}
			}
		}
		
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.name == "pula")
		{
			Destroy(other.transform.parent.gameObject);
			// With life 2, the first two hits drop it to 0 and the third calls deathStart.
			if(life != 0)
			{
				animation.CrossFade("hit2",0.1f);
				life = life -1;
			}
			else
			{
				deathStart();
			}
		}
		if(other.name == "yarosh_bulet")
		{
			Destroy(head.GetComponent<BoxCollider2D>());
			Destroy(GetComponent<BoxCollider2D>());
			deathStart();
		}
		if(other.name == "pula_z")
		{
			Destroy(other.transform.parent.gameObject);
			animation.CrossFade("death2",0.1f);
			stp = true;
		}
	}
	
	public void deathStart()
	{
		start_scr.schet = start_scr.schet + 6;
		start_scr.live_min = start_scr.live_min + 0.2f;
		Destroy(head.GetComponent<BoxCollider2D>());
		Destroy(GetComponent<BoxCollider2D>());
			
		// About one kill in ten sets a box drop at this position.
		if(Random.value < 0.1f)
		{
			start_scr.box_bool = true;
			start_scr.box_pos = transform.position;
		}
		audio.clip = sound2;
		audio.Play();
		animation.CrossFade("death",0.1f);
		
		stp = true;
	}
	void death()
	{
		start_scr.live = start_scr.live - 1;
		start_scr.all = start_scr.all - 1;
		Destroy(gameObject);
	}
	
	void barhit()
	{
		if(bar != null && !viz_sc.pusk)
		{
			bar.GetComponent<barry_scr>().life = bar.GetComponent<barry_scr>().life - 1;
		}
	}
	void ToGo()
	{
		animation.CrossFade("go",0.1f);
	}
}
