using UnityEngine;

public class KillPlayerPerFrame : MonoBehaviour {

	public float time;
	public bool isKill;
	public bool typeOne;
	public bool typeTwo;
	public bool isPlay;

	void Start () {
		time = 0;
	}
	
	void OnTriggerEnter(Collider other)
	{

	}

	// Update is called once per frame
	void Update () {

		// Time advances only while the animation plays. isKill is true from 1.1 s until 2.458 s,
		// then the cycle restarts.
		if (typeOne == true && animation.isPlaying) {
						time+= Time.deltaTime;
						if(time > 1.1f)
						{
						isKill = true;
						}
						if(time >= 2.458f)
						{
							isKill = false;
							time = 0;
						}
				}

		
		// Lethal windows are 1.12–2 s and 2.18–2.45 s, with a reset after 3.125 s. From 2.14 to
		// 2.18 s isKill keeps its last value.
		if (typeTwo == true && animation.isPlaying) {
			time+= Time.deltaTime;
			if(time > 1.12f && time < 2f)
			{
				isKill = true;
			}
			
			if((time > 2f && time < 2.14f) || time >= 2.45f)
			{
				isKill = false;
			}
			
			if(time > 2.18f && time < 2.45f)
			{
				isKill = true;
			}
			if(time > 3.125f)
			{
				isKill = false;
				time = 0;
			}
		}
	}
}
