using UnityEngine;

public class buh_distr : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// This object has no behaviour except removing itself when Death is called.
	/// </summary>
	void Death () {
		Destroy(gameObject);
	}
}
