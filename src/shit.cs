/*
 * A pula bullet hitting this shield plays a sound and is destroyed, replaced by puly_b spawned at
 * its position with a random z angle in -70..70 degrees.
 */
using UnityEngine;

public class shit : MonoBehaviour {
	
	public GameObject par;
	public GameObject puly_b;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other) {
		if (other.name == "pula"){
			audio.Play();
			GameObject bullet = (GameObject)Instantiate(puly_b,other.transform.position, other.transform.rotation);
			float angl = Random.value*140 - 70;
			bullet.transform.rotation = Quaternion.Euler(new Vector3(0,0,angl));
			Destroy(other.transform.parent.gameObject);
		}
	
	}
}
