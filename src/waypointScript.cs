using UnityEngine;

public class waypointScript : MonoBehaviour {

    public GameObject player;
	// Use this for initialization
	void Start () {
	    
	}

    /*==========AUTOCALLS==========*/
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Moves the player's existing respawn transform here instead of assigning a new one.
            other.GetComponent<PlayerStats>().respawnPoint.position = this.transform.position;
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
