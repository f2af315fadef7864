/*
 * Each frame calls Play on the default animation, set to wrap mode Once, and sets the speed of the
 * state named after animationName's clip to animationSpeed.
 */
using UnityEngine;

public class AnimationController : MonoBehaviour {

	public float animationSpeed;
	public AnimationClip animationName;
	void Start () {
	animation.wrapMode = WrapMode.Once;
		

	}

	
	public void PlayAnimation()
	{
		animation.Play ();
	}

	void Update () {


		PlayAnimation ();
		animation [animationName.name].speed = animationSpeed;
	
	}
}
