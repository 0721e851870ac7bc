using UnityEngine;

public class text_fnsh : MonoBehaviour {
	
	float tm;
	Vector3 scl;
	
	// Use this for initialization
	void Start () 
	{
		scl.x = 0;
		scl.y = 0;
		scl.z = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Scale grows from zero by 10 per second; z stays 1.
		tm += Time.deltaTime*10;
		scl.x = tm;
		scl.y = tm;
		
		transform.localScale = scl;
	}
}
