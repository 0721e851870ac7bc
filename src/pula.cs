using UnityEngine;

/// <summary>
/// Moves along local x; the sign of localScale.x sets direction, at 10 units per second.
/// </summary>
public class pula : MonoBehaviour {
	
	public int speed;
	public GameObject op;
	Vector3 vec;
	
	// Use this for initialization
	void Start () {
		speed = 10;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		vec = transform.localPosition;
		vec.x+=(Time.deltaTime*speed*transform.localScale.x);
		transform.localPosition = vec;
	}
}
