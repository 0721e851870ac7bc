using UnityEngine;

public class bah_scr : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Removes the shot flash. Nothing here calls Destr, so it is only triggered by name.
	/// </summary>
	void Destr(){Destroy(gameObject);}
}
