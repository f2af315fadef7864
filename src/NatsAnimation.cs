using UnityEngine;

/// <summary>
/// The parent must carry BoltzMovement, whose isJump is read every physics step.
/// </summary>
[RequireComponent(typeof(Animator))]
public class NatsAnimation : MonoBehaviour {
	
	// speed multiplier to make the animations faster or slower
	public float animSpeed = 1.5f;
	
	private Animator anim;
	// Layer holding data
	private AnimatorStateInfo currentBaseState;
	private AnimatorStateInfo layer2CurrentState;	
	
	// boltz class reference
	private BoltzMovement boltzMoveClass;
		
	// static hashes representing states in the animator.
	static int idleState = Animator.StringToHash("Base Layer.Idle");
	static int locoState = Animator.StringToHash("Base Layer.Locomotion");

	
	void Start () 
	{
		anim = GetComponent<Animator>();
		
		// sets layer weight if 2 layers exist on the animator
		if(anim.layerCount == 2)
			anim.SetLayerWeight(1, 1);
		
		
		// reference's boltz movement
		boltzMoveClass = (BoltzMovement)transform.parent.GetComponent("BoltzMovement");		
	}
	
	
	
	void Update () 
	{
	}
	
	
	void FixedUpdate () 
	{
		// Animation for A or D key
		float h = 0;
		// Either key gives Speed 1; the animator gets only moving or idle, not direction.
		if (Input.GetKey("a"))
		{
			h = 1;
		}
		else if(Input.GetKey("d"))
		{
			h = 1;
		}
		else
		{
			h = 0;
		}
		
		
		// Animation speed control
		anim.SetFloat("Speed", h);
		anim.speed = animSpeed;
		
		// if player is in air boolean changed in the animator
		if (boltzMoveClass.isJump) {
			anim.SetBool("isJump", true);
		} else {
			anim.SetBool("isJump", false);
		}

		
		// Layer info for the animator
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
		// Layer 1 state is read only when exactly two layers exist.
		if(anim.layerCount == 2)
			layer2CurrentState = anim.GetCurrentAnimatorStateInfo(1);
	}
}
