using UnityEngine;

public class StomperState : MonoBehaviour {

    public GameObject stomperState;

    void OnTriggerEnter(Collider other){
        // Only kills when the referenced object's isKill flag is set at the moment of entry.
        if (other.gameObject.CompareTag("Player") && stomperState.GetComponent<KillPlayerPerFrame>().isKill){
            other.gameObject.GetComponent<PlayerStats>().Health = 0.0f;
        }
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
