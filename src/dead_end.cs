using UnityEngine;

public class dead_end : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Sets all to zero and flags the game lost, then removes itself.
	/// </summary>
	public void death_end() {
		GameObject.Find("map").GetComponent<start_game>().all=0;
		GameObject.Find("map").GetComponent<start_game>().loos=true;
		Destroy(gameObject);
	}
}
