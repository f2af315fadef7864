using UnityEngine;

public class crateSpawnerScript : MonoBehaviour {

    public Rigidbody CrateObject;
    public float Timer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Spawns a crate roughly every three seconds, then restarts the count.
        if (Timer <= 3.0f)
        {
            Timer += 1.0f * Time.deltaTime;
        }
        else
        {
            Instantiate(CrateObject, transform.position, transform.rotation);
            Timer = 0.0f;
        }
	}
}
