using UnityEngine;

public class Wave_scr : MonoBehaviour {
private start_game str;
	// Use this for initialization
	void Start () {
	str = GameObject.Find("map").GetComponent<start_game>();
	// vawe counts from zero, so wave 0 is shown as 1.
	GetComponent<TextMesh>().text="хвиля "+(str.vawe+1).ToString(); 
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void DestroyIT(){
	Destroy(gameObject);}
}
