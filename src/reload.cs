using UnityEngine;

/// <summary>
/// Tilts toward 80 degrees at 100 per second, then flags shoot.
/// </summary>
public class reload : MonoBehaviour {
	
	public bool shoot;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		Vector3 angles = transform.eulerAngles;
		// eulerAngles wraps to 0..360, so a negative tilt reads as large and flags shoot at once.
		if (angles.x < 80)
		{
			angles.x +=Time.deltaTime*100 ;
			transform.localEulerAngles = angles;
		}
		
		else
		{
			shoot = true;
		}
	
	}
	
	
}
