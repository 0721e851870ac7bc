/*
 * Moves its object up 5 units per second and destroys it once y passes 6.
 */
using UnityEngine;

public class juk : MonoBehaviour {
	
	Vector3 up;
	
	void Start () {
	
	}
	
	void Update () {
	
		up = transform.position;
		up.y += Time.deltaTime * 5;
		transform.position = up;
		
		if (up.y > 6)
		{
			Destroy(gameObject);
		}
	}
	
	
}
