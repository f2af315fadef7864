using UnityEngine;

/// <summary>
/// Player controller. Input, jumping and movement run only while the UI reports the game started,
/// the death fade is not holding, and PlayerStats shows neither checkpoint nor victory.
/// </summary>
public class BoltzMovement : MonoBehaviour {
	
	public float speed = 5.0f;
	public float movement = 1.0f;
	public bool isJump = false;
	public bool isCollide = false;
	public bool isLeft = false;
	public bool isRight = false;
	public bool jumpLeft = false;
	public bool jumpRight = false;
	public bool isDiag = false;

	public float jumpStrength = 0.0f;

	/// <summary>
	/// One flag shared by every room trigger, so leaving any room clears it even if another room
	/// trigger still overlaps.
	/// </summary>
	public bool inRoom = false;
	public bool attackTutorial = false;
	public bool jumpTutorial = false;
	public bool inWaterFallRoom = false;
	public bool wallJump = false;

	public bool InFirstRoom = false;
	public bool InStomperRoom = false;
	public bool InCogRoom = false;
	public bool InVatRoom = false;
	public bool InEngineRoom = false;
	public bool InPistonRoom = false;
	public bool InHamsterWheelRoom = false;
	public bool IndiagTredRoom = false;
	public bool InWaterFallRoom = false;

	public bool hitRestartPoint = false;

	public GameObject startRoom;
	public GameObject stomperRoom;
	public GameObject cogsRoom;
	public GameObject VatRoom;
	public GameObject EngineRoom;
	public GameObject PistonRoom;
	public GameObject HamsterWheelRoom;
	public GameObject diagTredRoom;
	public GameObject waterfallRoom;

	public GameObject restartPoint;

	public GameObject UIState;
	public GameObject Death;



	public bool isKnockback = false;
	
	void Start () {
		
	}

	void OnTriggerEnter(Collider other)
	{	
		// Destroys Level 1-3 seethrough walls
		if (other.gameObject.tag == "WallBreaker") {
						// The trigger object is destroyed, so each wall-breaker fires only once
						// per scene.
						Destroy (other.gameObject);
				}

		// First Room Checker
		if(other.gameObject == startRoom)
		{
			InFirstRoom = true;
			inRoom = true;
		}

		// Stomping Room Checker
		if(other.gameObject == stomperRoom)
		{
			InStomperRoom = true;
			inRoom = true;
		}
		// Cog Room Checker
		if(other.gameObject == cogsRoom)
		{
			InCogRoom = true;
			inRoom = true;
		}
		// Vat Room Checker
		if(other.gameObject == VatRoom)
		{
			InVatRoom = true;
			inRoom = true;
		}
		// Engine Room Checker
		if(other.gameObject == EngineRoom)
		{
			InEngineRoom = true;
			inRoom = true;
		}
		// Piston Room Checker
		if(other.gameObject == PistonRoom)
		{
			InPistonRoom = true;
			inRoom = true;
		}

		// Hamster Wheel Room Checker
		if(other.gameObject == HamsterWheelRoom)
		{
			InHamsterWheelRoom = true;
			inRoom = true;
		}

		// Diagonal Tred Room Checker
		if(other.gameObject == diagTredRoom)
		{
			IndiagTredRoom = true;
			inRoom = true;
		}
		// Waterfall Room Checker
		if(other.gameObject == waterfallRoom)
		{
			InWaterFallRoom = true;
			inRoom = true;
		}

		// Hit Restart Point Room Checker
		if(other.gameObject == restartPoint)
		{
			hitRestartPoint = true;
			inRoom = true;
		}

		// If the player hits the slope enable the slope movement
		if(other.CompareTag("DiagFloor"))
		{
			isDiag = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.CompareTag("DiagFloor"))
		{
			isDiag = false;
		}
		// First Room Checker
		if(other.gameObject == startRoom)
		{
			InFirstRoom = false;
			inRoom = false;
		}
		// Stomping Room Checker
		if(other.gameObject == stomperRoom)
		{
			InStomperRoom = false;
			inRoom = false;
		}
		// Cog Room Checker
		if(other.gameObject == cogsRoom)
		{
			InCogRoom = false;
			inRoom = false;
		}
		// Vat Room Checker
		if(other.gameObject == VatRoom)
		{
			InVatRoom = false;
			inRoom = false;
		}
		// Engine Room Checker
		if(other.gameObject == EngineRoom)
		{
			InEngineRoom = false;
			inRoom = false;
		}
		// Piston Room Checker
		if(other.gameObject == PistonRoom)
		{
			InPistonRoom = false;
			inRoom = false;
		}
		
		// Hamster Wheel Room Checker
		if(other.gameObject == HamsterWheelRoom)
		{
			InHamsterWheelRoom = false;
			inRoom = false;
		}

		// Diagonal Tred Room Checker
		if(other.gameObject == diagTredRoom)
		{
			IndiagTredRoom = false;
			inRoom = false;
		}
		// Waterfall Room Checker
		if(other.gameObject == waterfallRoom)
		{
			InWaterFallRoom = false;
			inRoom = false;
		}

		// Hit Restart Point Room Checker
		if(other.gameObject == restartPoint)
		{
			hitRestartPoint = false;
			inRoom = false;
		}
	}

	void OnCollisionEnter(Collision other)
	{
		// If the player hits the floor enable jump key
		if (other.gameObject.CompareTag ("Floor")) {
			// Landing on Floor is the only place isJump and wallJump reset, which re-enables
			// ground jumps and arrow steering.
			isJump = false;
			wallJump = false;
				}

		// Prevents Player from gliding along wall
		if (other.gameObject.CompareTag ("Wall")) {
			// This also cancels any upward jump speed at the moment of wall contact.
			rigidbody.velocity = Vector3.zero;
				}

	}
	void OnCollisionStay(Collision other)
	{
		// Piston Knockback
				if (other.gameObject.name == "Piston_Collider") {
			// Matched by object name, not tag, and set on every frame of contact; renaming the
			// piston collider stops knockback.
			isKnockback = true;
				}
	}

	void OnCollisionExit(Collision other)
	{
		// Piston Knockback
		if (other.gameObject.name == "Piston_Collider") {
						isKnockback = false;
		}
	}

	/// <summary>
	/// Step per frame is movement * speed * deltaTime; with the defaults 1 and 5 that is 5 units
	/// per second.
	/// </summary>
	void Movement()
	{

		Vector3 towards;
		// raycast to check infront of (boltz) characters collider capsule. not in the center
		Ray ray= new Ray(new Vector3(transform.position.x , transform.position.y +2 , transform.position.z), new Vector3(0,0,0));
		RaycastHit hit;
		
		
		// checks if the left key is pressed checking it it hits something on the left side
		if (isLeft) {
			
			// rotation checking
			
			Quaternion rotDir = Quaternion.LookRotation (new Vector3 (-1, 0, 0));
			towards = rotDir.eulerAngles;
			towards.x = 0;
			towards.z = 0;
			// The turn covers deltaTime * speed * 2 of the remaining angle each frame, e.g. 0.016
			// * 5 * 2 = 0.16 at 60 fps.
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler(towards), Time.deltaTime * speed * 2);
			
			// Assigns new positon for Raycast to fire
			ray.direction = new Vector3(-2, 0,0);

			
			// checks if left side is empty
			if (!Physics.Raycast (ray, out hit, 1)) {
				
				Debug.DrawRay (new Vector3 (transform.position.x, transform.position.y + 2, transform.position.z), ray.direction);
				
				Vector3 vector = transform.position;
				vector.x -= movement * speed * Time.deltaTime;
				transform.position = vector;
				
				// disables down key so the player cant get stuck to walls
				isCollide = false;
			}
			
			// if left is not empty then these are the instructions
			else {
				
				Debug.DrawRay (new Vector3 (transform.position.x, transform.position.y + 1, transform.position.z), ray.direction);
				// checks if what left is colliding with is not this game objects children if it is this game object then run the else command
				if(hit.transform.tag!="DiagFloor" && hit.transform.tag!="Trigger" && hit.transform.tag!="Floor"&& hit.transform.tag!="BreakableFloor" && hit.transform.tag!="Untagged"){
					
					
					Debug.Log(hit.collider.gameObject.tag);
					
					// disables the players ability to move faster casuing the sprite to spaz out
					// enables the down key to let the player go down walls
					isCollide = true;
				}
				
				else {
					
					
					
					Vector3 vector = transform.position;
					vector.x -= movement * speed * Time.deltaTime;
					transform.position = vector;
					
					isCollide = false;
					
				}
				
			}
		}


		if (isRight) {

			// rotation checking
			
			Quaternion rotDirRight = Quaternion.LookRotation (new Vector3 (1, 0, 0));
			towards = rotDirRight.eulerAngles;
			towards.x = 0;
			towards.z = 0;
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler(towards), Time.deltaTime * speed * 2);
			
			// Assigns new positon for Raycast to fire
			ray.direction = new Vector3(2, 0,0);
			
			
			// checks if right side is empty
			if (!Physics.Raycast (ray, out hit, 1)) {
				
				Debug.DrawRay (new Vector3 (transform.position.x, transform.position.y + 2, transform.position.z), ray.direction);
				
				Vector3 vector = transform.position;
				vector.x += movement * speed * Time.deltaTime;
				transform.position = vector;
				
				// disables down key so the player cant get stuck to walls
				isCollide = false;
			}
			
			// if Right is not empty then these are the instructions
			else {
				
				Debug.DrawRay (new Vector3 (transform.position.x, transform.position.y + 2, transform.position.z), ray.direction);
				// checks if what right is colliding with is not this game objects children if it is this game object then run the else command
				if(hit.transform.tag!="DiagFloor" && hit.transform.tag!="Trigger" && hit.transform.tag!="Floor" && hit.transform.tag!="BreakableFloor" && hit.transform.tag!="Untagged"){
					
					
					Debug.Log(hit.collider.gameObject.tag);
					
					// disables the players ability to move faster casuing the sprite to spaz out
					// enables the down key to let the player go down walls
					isCollide = true;
				}
				
				else {
					
					Vector3 vector = transform.position;
					vector.x += movement * speed * Time.deltaTime;
					transform.position = vector;
					isCollide = false;
					
				}
				
			}
		}

		// Slope drift only while grounded, added on top of the step above. Moving right gives x -=
		// 2/3 per second, so 5 - 0.67 = 4.33 net. Otherwise it pulls x by 4/3 and y by speed/8
		// per second (1.33 and 0.625 with defaults), once.
		if (isDiag && !isJump) {
			if (isLeft)
			{
				Vector3 vector = transform.position;
				vector.x -= movement * 4 * Time.deltaTime / 3;
				vector.y -= movement * (speed/8) * Time.deltaTime;
				transform.position = vector;
			}
			else if (isRight)
			{
				Vector3 vector = transform.position;
				vector.x -= movement * 2 * Time.deltaTime / 3;
				transform.position = vector;
			}
			else
			{
				Vector3 vector = transform.position;
				vector.x -= movement * 4 * Time.deltaTime / 3;
				vector.y -= movement * (speed/8) * Time.deltaTime;
				transform.position = vector;
			}
		}
	}

	/// <summary>
	/// Fires only on the frame Space goes down.
	/// </summary>
	void Jump()
	{
		// if the player presses space
		if (Input.GetKeyDown (KeyCode.Space)) {
						// if player havent jumped, allow them to jump
						if (!isJump) {

			// check if the player is still on the floor even if the down key is still being pressed
			Ray ray= new Ray(transform.position, new Vector3(0,0,0));
			RaycastHit hit;
			ray.direction = new Vector3(0,-1,0);
			// Ground jump needs a downward hit within 1.7 units of the pivot, so being airborne
			// with isJump false still gives no jump.
			if(Physics.Raycast(ray, out hit,1.7f))
			{
				// jump
				rigidbody.velocity = Vector3.zero;
				rigidbody.AddForce (Vector3.up * 1.35f * jumpStrength, ForceMode.VelocityChange);
				// set's jump so the player can't jump mid air
				isJump = true;
			}
		} else if(isCollide)
				{
				// Checks for the players desired wall jump direction
				if (jumpRight && isJump) 
				{
					wallJump = true;
						rigidbody.velocity = Vector3.zero;
						// If player is on the left jump off wall going right
						rigidbody.AddForce ((Vector3.up * 1.8f + Vector3.right * 0.5f) * jumpStrength, ForceMode.VelocityChange);
						isJump = true;

					// Directions flip so the next wall jump heads back the other way. isLeft and
					// isRight stay held, because wallJump blocks arrow input and their reset until
					// Floor is touched.
					jumpRight = false;
					jumpLeft = true;
					isLeft = false;
					isRight = true;
					isCollide = false;
				
				} else if(jumpLeft) {
					wallJump = true;
					rigidbody.velocity = Vector3.zero;
					// If player is on the right side jump off wall going left
						rigidbody.AddForce((Vector3.up * 1.8f + Vector3.left * 0.5f)* jumpStrength, ForceMode.VelocityChange);
						isJump = true;

					jumpLeft = false;
					jumpRight = true;
					isLeft = true;
					isRight = false;
					isCollide = false;

				}
					}
		}
	}

	void Update()
	{
		if (UIState.GetComponent<UIStateHandler> ().isStart && Death.GetComponent<FadeDeath> ().stillDead == false && GetComponent<PlayerStats> ().isCheckPoint == false && GetComponent<PlayerStats>().isVictory == false) {
			// Arrow input is ignored during a wall jump. The jump flags point away from the
			// pressed direction, i.e. away from the wall.
			if (Input.GetKey (KeyCode.LeftArrow) && wallJump == false) {
					isRight = false;
					isLeft = true;
					jumpRight = true;
					jumpLeft = false;
				} else if (Input.GetKey (KeyCode.RightArrow) && wallJump == false) {
					isRight = true;
					isLeft = false;
					jumpLeft = true;
					jumpRight = false;
				}


				// Jump runs before Movement, so the wall-jump test sees isCollide from the
				// previous frame.
				Jump ();
				Movement ();

			// Outside a wall jump the direction flags last one frame, so the player stops when the
			// arrow is released.
			if(wallJump == false)
			{
			isRight = false;
			isLeft = false;
			}
		}

	}

}
