using UnityEngine;

/// <summary>
/// Mirrors BoltzMovement and PlayerStats flags from the parent into Animator parameters and drives
/// BoltzAttack.isPunching on the parent.
/// </summary>
[RequireComponent(typeof(Animator))]
public class NatzAnimation : MonoBehaviour {

	// speed multiplier to make the animations faster or slower
	public float animSpeed = 1.5f;
	
	private Animator anim;
	// Layer holding data
	private AnimatorStateInfo currentBaseState;
	
	// boltz class reference
	private BoltzMovement boltzMoveClass;
	public PlayerStats natzStatsClass;

	private int bashTimer;

	void Start () 
	{
		anim = GetComponent<Animator>();
		
		// sets layer weight if 2 layers exist on the animator
		if(anim.layerCount == 2)
			anim.SetLayerWeight(1, 1);
		
		
		// reference's boltz movement
		boltzMoveClass = (BoltzMovement)transform.parent.GetComponent("BoltzMovement");
		natzStatsClass = (PlayerStats)transform.parent.GetComponent("PlayerStats");

		bashTimer = 0;
	}
	
	void Update () 
	{
		if(boltzMoveClass.isKnockback)
		{
			// Latched here and cleared only at KnockbackHold, so even a brief piston contact plays
			// the full knockback.
			anim.SetBool("isKnockback" , true);
		}

		// currentBaseState is assigned further down, so every state check here uses the previous
		// frame's state.
		if (currentBaseState.IsName ("Base Layer.KnockbackHold")) {
						anim.SetBool ("isKnockback", false);
				}
		// Animation for left or right arrow key
		float h = 0;
		if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow))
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

		if (boltzMoveClass.wallJump) {
						anim.SetBool ("isWallJump", true);
				} else {
						anim.SetBool ("isWallJump", false);
				}
		
		if (Input.GetKeyDown (KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl)) {
			anim.SetBool("isPunch", true);
				}

		// Layer info for the animator
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);

		// isPunching turns on only after more than 10 frames in Bash, so the hit window depends on
		// frame rate.
		if (currentBaseState.IsName ("Base Layer.Bash")) {

			bashTimer ++;
			if(bashTimer > 10)
			{
			transform.parent.GetComponent<BoltzAttack>().isPunching = true;
			}else{
			transform.parent.GetComponent<BoltzAttack>().isPunching = false;

			}
		} 


		// Reaching IdleCombat resets the tap count, the punch flag and bashTimer; a Ctrl press on
		// that frame queues the next punch.
		if (currentBaseState.IsName ("Base Layer.IdleCombat")) {

			if (Input.GetKeyDown (KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl)) {
				anim.SetBool("isPunch", true);
					} else {
						anim.SetBool("isPunch", false);
					}
			anim.SetInteger("TapCount",0);
			transform.parent.GetComponent<BoltzAttack>().isPunching = false;
			bashTimer = 0;
		} 

		if (natzStatsClass.isCheckPoint) {
			anim.SetBool ("isCheckPoint", true);
				}

		// Clearing PlayerStats.isCheckPoint here also releases the input lock in
		// BoltzMovement.Update.
		if (currentBaseState.IsName ("Base Layer.CheckpointStatic")) {
						anim.SetBool ("isCheckPoint", false);
						natzStatsClass.isCheckPoint = false;
				}

		if (natzStatsClass.isVictory) {
			anim.SetBool("isVictory", true);
				} else {
						anim.SetBool("isVictory", false);
					}

	
					}
}
