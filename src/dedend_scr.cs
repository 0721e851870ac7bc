using UnityEngine;

public class dedend_scr : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Flags the game lost but leaves the enemy count as it is, then removes itself.
	/// </summary>
	void Death(){GameObject.Find("map").GetComponent<start_game>().loos=true;
		Destroy(gameObject);
	}
}
