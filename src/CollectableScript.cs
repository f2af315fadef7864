using UnityEngine;

public class CollectableScript : MonoBehaviour {

	// Increment coin count when player walks into collectables

	public float timer;
	// Use this for initialization
	void Start () {
	}

	void OnTriggerEnter(Collider other)
	{
		// Destroying the coin right after counting keeps one coin from adding more than once.
		if(other.gameObject.tag == "Player")
		{
			other.gameObject.GetComponent<PlayerStats>().coinCount += 1;
			Destroy(this.gameObject);
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
