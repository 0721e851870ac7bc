using UnityEngine;

public class text2 : MonoBehaviour 
{
	start_game str_scr;
	// Use this for initialization
	void Start () 
	{
		str_scr = GameObject.Find("map").GetComponent<start_game>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Level 11 shows schet; every other level shows all, refreshed every frame.
		if(str_scr.lvl != 11)
		{
			GetComponent<TextMesh>().text =	 str_scr.all.ToString();
		}
		else
		{
			GetComponent<TextMesh>().text =	 str_scr.schet.ToString();
		}
	}
}
