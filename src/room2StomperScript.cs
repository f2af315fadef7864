using UnityEngine;

public class room2StomperScript : MonoBehaviour {

    public GameObject Player;

    /// <summary>
    /// Nudges the player a tiny distance along x each contact frame, which keeps the contact
    /// callbacks running.
    /// </summary>
    void OnCollisionStay(Collision other)
    {
        if (other.gameObject == Player)
        {
            Vector3 pos = Player.transform.position;
            pos.x = Player.transform.position.x + 0.00001f;
            Player.transform.position = pos;
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
