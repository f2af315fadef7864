using UnityEngine;

// Fix the player being launched into the air due to physics mass
public class PlayerPushBack : MonoBehaviour 
{
	public bool debug;

    /// <summary>
    /// Runs every physics step while touching, so the player keeps sliding 0.5 units toward
    /// negative x per step.
    /// </summary>
    void OnCollisionStay(Collision other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
			Vector3 temp = other.gameObject.transform.position;
			temp.x -= 0.5f;
			// debug only shows whether the last touching collider was the player.
			debug = true;
			other.gameObject.transform.position = temp;
        }
		else{
			debug = false;
		}
    }
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
