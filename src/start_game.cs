using UnityEngine;

/// <summary>
/// Level controller on "map": reads the saved level and stocks, sends the enemies in by waves, puts
/// down the crates that dying enemies ask for and saves the progress at the end.
/// </summary>
public class start_game : MonoBehaviour {
public int vawe;
public int lvl;
public int schet;
public int live;
public int all;
public int all_bosses;
public int type;
public int pokrishka;
public int kulyaY;
public int shkarpY;
public int vizitkaY;
public float live_min;
public bool loos;
public bool box_bool;
public Vector3 box_pos;
public Transform[] enemies;
public Transform boss;
public Transform box;
public Transform wave;
public Transform fnsh;
private bool end;
	// Use this for initialization
	void Start () {
	lvl = PlayerPrefs.GetInt("level");
	pokrishka = PlayerPrefs.GetInt("pokrishka");
	kulyaY = PlayerPrefs.GetInt("kulyaY");
	shkarpY = PlayerPrefs.GetInt("shkarpY");
	vizitkaY = PlayerPrefs.GetInt("vizitkaY");
	GameObject.Find("New Text_pok").GetComponent<TextMesh>().text=pokrishka.ToString();
	GameObject.Find("New Text_kulya").GetComponent<TextMesh>().text=kulyaY.ToString();
	GameObject.Find("New Text_shkarp").GetComponent<TextMesh>().text=shkarpY.ToString();
	GameObject.Find("New Text_vizinka").GetComponent<TextMesh>().text=vizitkaY.ToString();
	// Level 11 is endless: its count does not run out.
	all = lvl==11 ? int.MaxValue : 10+5*lvl;
	all_bosses = lvl/2;
	live_min = 1;
	Instantiate(wave,Vector3.zero,Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () {
	if (!loos && all>0) {
		// One enemy a frame, just off the right edge on a row from -4 to 4; bosses come last.
		if (live<(int)live_min && live<all) {
			Vector3 pos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,0,10));
			pos.x+=1; pos.y=(int)(Random.value*9)-4;
			Instantiate(all-live<=all_bosses ? boss : enemies[(int)(Random.value*enemies.Length)],pos,Quaternion.identity);
			live+=1;
		}
		// vawe counts from zero, one behind the whole part of live_min.
		if ((int)live_min>vawe+1) {vawe+=1; Instantiate(wave,Vector3.zero,Quaternion.identity);}
	}
	if (box_bool) {
		type=(int)(Random.value*4)+1;
		Instantiate(box,box_pos,Quaternion.identity);
		box_bool=false;
	}
	if (!end && (loos || all<=0)) {
		end=true;
		if (!loos) {PlayerPrefs.SetInt("level",lvl+1); Instantiate(fnsh,Vector3.zero,Quaternion.identity);}
		PlayerPrefs.SetInt("pokrishka",pokrishka);
		PlayerPrefs.SetInt("kulyaY",kulyaY);
		PlayerPrefs.SetInt("shkarpY",shkarpY);
		PlayerPrefs.SetInt("vizitkaY",vizitkaY);
	}
	}
}
