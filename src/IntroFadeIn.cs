/*
 * After timeToWait seconds, lowers material alpha by 0.05 per frame and destroys the object once
 * alpha reaches 0.
 */
using UnityEngine;

public class IntroFadeIn : MonoBehaviour {


	public float timer;
	public float timeToWait;
 
	void Start () {
	}
	void Update () {
	if(timer > timeToWait)
		{
			Color alpha = renderer.material.color;
			alpha.a -= 0.05f;
			renderer.material.color = alpha;
			
			if(alpha.a <= 0)
			{
				Destroy(gameObject);
			}
		}else{
			timer += Time.deltaTime;
		}
	}
}
