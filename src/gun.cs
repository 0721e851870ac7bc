/*
 * Fires a bullet toward a tapped point when the reload script allows a shot, then clears that
 * permission. The Yar flag swaps in a one-shot special bullet.
 */
using UnityEngine;

public class gun : MonoBehaviour {
private Rect play_area;
private Vector3 target;
public Camera g_camera;
public Transform pulya;
public Transform pulyaY;
public Transform bah;
public GameObject op;
public GameObject oop;
public reload op2scr;
public bool Yar;
public AudioClip sound1;
public AudioClip sound2;

	// Use this for initialization
	void Start () {play_area = new Rect( Screen.width/6,0,Screen.width,Screen.height/9*8);
	op= GameObject.Find("stvol");
	op2scr = oop.transform.GetComponent<reload>();
	g_camera=Camera.main;
	}
	
	// Update is called once per frame
	void Update () {
		if (op2scr.shoot)
		if (Input.touchCount == 1) {
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				// The play_area set in Start covers taps right of the left sixth and below the top
				// ninth; on a 1920x1080 screen that means x from 320 and y under 960.
				if (play_area.Contains( Input.GetTouch(0).position)) {
					op2scr.shoot=false;
					audio.Play();
					Vector3 angles = oop.transform.eulerAngles;
					angles.x=0;
					oop.transform.localEulerAngles=angles;
					target.x=(int)Input.GetTouch(0).position.x;
					target.y = (int)Input.GetTouch(0).position.y;
					target.z = 10;
					// The touch is projected 10 units in front of the camera, and the gun turns to
					// face that point.
					Vector3 objectPos = g_camera.ScreenToWorldPoint(target);
					Vector3 heading = objectPos - transform.position;
					transform.rotation = Quaternion.LookRotation(heading, Vector3.forward);
					if (!Yar) {
					Instantiate(pulya,op.transform.position,op.transform.rotation);
					} else { Instantiate(pulyaY,op.transform.position,op.transform.rotation); Yar=false; Destroy(GameObject.Find("ramka_kulya(Clone)"));}
					Instantiate(bah,op.transform.position,op.transform.rotation);
				}
			}
		}
	}
}
