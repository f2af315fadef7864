/*
 * Turns left mouse clicks into button presses: each frame it casts a ray from the mouse position
 * through UICamera, and on a click it calls ExecuteButton on the Button component of a hit object
 * tagged "Button".
 */
using UnityEngine;

public class ButtonControl : MonoBehaviour {

	public Camera UICamera;

	private Vector3 cameraOrigin;
	private float raycastLength = 130000f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		cameraOrigin = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0f);

		Ray MouseClickRay = UICamera.ScreenPointToRay(cameraOrigin);

		Debug.DrawRay(MouseClickRay.origin, MouseClickRay.direction);

		RaycastHit hitInfo;
		GameObject target;
		Button button;
		
		
		if(Input.GetMouseButtonDown(0)){
			
			if(Physics.Raycast(MouseClickRay.origin, MouseClickRay.direction, out hitInfo, raycastLength) && hitInfo.collider.gameObject != null){
				if(hitInfo.collider.gameObject.tag == "Button"){
					
					target = hitInfo.collider.gameObject;
					// A tagged object must carry a Button component, because the result of
					// GetComponent is used directly.
					button = target.GetComponent<Button>();
					
					
					button.ExecuteButton();
					
				}
				
			}
			
		}
	}
}
