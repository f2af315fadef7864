using UnityEngine;

// Delete an unused object at a certain time:
	// Platform block exploding after breaking
	// Particle systems for all
public class DeleteMyself : MonoBehaviour 
{
	public float time;
	public bool timeToDie;
	public bool isLava;
	public float timeToWait = 4.0f;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The check runs before time is advanced, so removal happens one frame after passing
		// timeToWait.
		if(time > timeToWait)
		{
			Destroy(this.gameObject);
		}
		if(timeToDie)
		{
			time += Time.deltaTime;
		}
		// Lava objects start counting at once; others only once their particle system is playing.
		if(isLava)
		{
			timeToDie = true;
		}
		else if(particleSystem.isPlaying)
		{
			timeToDie = true;
		}
	}
}
