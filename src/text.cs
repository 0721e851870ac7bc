using UnityEngine;

public class text : MonoBehaviour {

	public int cont;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Reads the saved "pokrishka" value each frame; a missing key gives 0.
		cont = PlayerPrefs.GetInt("pokrishka");
		GetComponent<TextMesh>().text = cont.ToString();
	}
}
