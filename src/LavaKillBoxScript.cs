/*
 * Lowers this object by fallSpeed units per second; a negative fallSpeed raises it.
 */
using UnityEngine;

public class LavaKillBoxScript : MonoBehaviour {

	public float fallSpeed;

	void Start () {
	
	}
	
	void Update () {
		Vector3 vector = transform.position;
		vector.y -= fallSpeed * Time.deltaTime;
		transform.position = vector;
	}

}
