using UnityEngine;

/// <summary>
/// Level marker; hidden by zero scale when the saved level is above numb.
/// </summary>
public class map_pes : MonoBehaviour {
	
	public int numb;
	public int lvl;
	public GameObject map;
	public GameObject juk;
	// Use this for initialization
	void Start () {
		if( PlayerPrefs.HasKey("level"))
		{
			
			lvl = PlayerPrefs.GetInt("level");
			Debug.Log("FGGFFG");
			if (lvl > numb)
			{
				transform.localScale = new Vector3(0,0,0);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
