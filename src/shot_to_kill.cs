/*
 * Random fire for a green enemy: while green's gob is set, each frame has a 0.5% chance to play a
 * sound and spawn pulya and the bah effect at this point.
 */
using UnityEngine;

public class shot_to_kill : MonoBehaviour {
	
	public Transform pulya;
	public Transform bah;
	public Transform op;
	pause_scr pause;
	
	// Use this for initialization
	void Start () {
		pause = GameObject.Find("puse_m").GetComponent<pause_scr>();
		op = transform.parent.parent;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Random.value < 0.005f && op.GetComponent<green>().gob)
		{
			// Shots are skipped while the puse_m pause flag is on or once this point is at x 6 or
			// more.
			if (transform.position.x <6 && !pause.pause)
			{
				audio.Play();
				Instantiate(pulya, transform.position,transform.rotation);
				Instantiate(bah,transform.position,transform.rotation);
			}
		}
		
	}
	
	
}
