using UnityEngine;

public class barry_scr : MonoBehaviour {
public Transform dedend;
public int life;
private int life_old;
public Transform buh;
private Vector3 vec;
private Animator anim;
private pause_scr pause;
	// Use this for initialization
	void Start () {
	pause =GameObject.Find("puse_m").GetComponent<pause_scr>();
	anim = GetComponent<Animator>();
	// The barricade starts at 20 life, and the Animator "lf" value follows every change.
	anim.SetInteger("lf",20);
	life=20;
	life_old=20;
	}
	
	// Update is called once per frame
	void Update () {
	 if (!pause.pause)
	 if (life!=life_old) 
	 { vec = transform.position; vec.z-=0.5f;
	 Instantiate(buh,vec,transform.rotation);
	 life_old=life;
	 anim.SetInteger("lf",life);}
	 // At zero or below, life refills to 20 and a dedend object appears at (0, 5, -6).
	 if (life<=0) {life=20;
		 Instantiate(dedend,new Vector3(0,5,-6), Quaternion.identity);
		 }
	}
	 void OnTriggerEnter2D (Collider2D other) {
				// Only "pula_z" and "pula_bug" harm the barricade, one point per hit.
				if (other.name=="pula_z" || other.name=="pula_bug") {
				Destroy(other.transform.parent.gameObject);
				life-=1;
		}
	}
}
