using UnityEngine;

public class yarosh_wal_scr : MonoBehaviour 
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		// Only these two bullet names are removed; other triggers pass untouched.
		if(other.name == "pula_z" || other.name == "pula_bug")
		{
			Destroy(other.transform.parent.gameObject);
			
		}
	}
}
