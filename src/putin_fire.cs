using UnityEngine;

/// <summary>
/// Boss muzzle: fires once each time the boss raises gob, then clears it.
/// </summary>
public class putin_fire : MonoBehaviour {
	
	public Transform pulya;
	public Transform bah;
	
	public Transform op;
	
	// Use this for initialization
	void Start () {
		
		// The boss is assumed to sit two levels up in the hierarchy.
		op = transform.parent.parent;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (op.GetComponent<putin>().gob)
		{
			// Cleared before spawning so each raise gives exactly one shot.
			op.GetComponent<putin>().gob = false;
			audio.Play();
			Instantiate(pulya, transform.position,transform.rotation);
			Instantiate(bah,transform.position,transform.rotation);
			
		}
		
	}
	
	
}
