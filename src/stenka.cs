using UnityEngine;

public class stenka : MonoBehaviour 
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Destroys the parent of anything entering, with no name check.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
			Destroy(other.transform.parent.gameObject);
	}
}
