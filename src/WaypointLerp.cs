/*
 * Moves this object through the waypoints in order, lerping from where it stood to the next
 * waypoint over two seconds per leg. It stops after length waypoints and destroys itself on
 * entering a trigger tagged "Destroyer".
 */
using UnityEngine;

public class WaypointLerp : MonoBehaviour {

	public GameObject[] waypoints = new GameObject[1];
	public int length;
	public bool isFinished;
	public int index;
	public float timePassed;
	public Vector3 startPoint;

	// Use this for initialization
	void Start () {
		index = 0;
		startPoint =  transform.position;
	}

	void OnTriggerEnter(Collider other){
		Debug.Log("hit dat cube");
		if(other.tag == "Destroyer"){
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!isFinished){
			transform.position = Vector3.Lerp(startPoint, waypoints[index].transform.position, timePassed);
			// Vector3.Lerp clamps its factor to 1, so the position equals the waypoint once
			// timePassed reaches 1.
			if(transform.position == waypoints[index].transform.position){
				index++;
				timePassed = 0;
				startPoint = transform.position;
				if(index >= length){
					isFinished = true;
				}
			}else{
				timePassed += Time.deltaTime/2f;
			}
		}
	}

}
