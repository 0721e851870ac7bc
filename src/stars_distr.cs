using UnityEngine;

public class stars_distr : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Destroys the parent object, which also removes this object with it.
	/// </summary>
	void death()
	{
		Destroy(transform.parent.gameObject);
	}
}
