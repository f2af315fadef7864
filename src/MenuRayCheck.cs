using UnityEngine;

public class MenuRayCheck : MonoBehaviour {
	public GameObject UIState;
	public Camera UICamera;
	Vector3 cameraOrigin;
	
	/// <summary>
	/// Reach from the UI camera in world units.
	/// </summary>
	float raycastLength = 130000;
	
	void Start () {
	}

	void Update () {
		// This is true unless both isStart and isIntro are true.
		if (UIState.GetComponent<UIStateHandler>().isStart == false || UIState.GetComponent<UIStateHandler>().isIntro == false) {
				// Cast a ray from the mouse pointer container into the scene using the cameraOrigin
				cameraOrigin = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
				Ray ray = UICamera.ScreenPointToRay (cameraOrigin);
				Debug.DrawRay (ray.origin, ray.direction);
		
				RaycastHit hit;
				// Declare that our hit object is the thing we stuck ray into - REALLY NEEDS widget or collider
				if (Physics.Raycast (ray.origin, ray.direction, out hit, raycastLength)) {
						if (hit.collider.gameObject != null && hit.collider.gameObject.tag == ("menu1")) {
							UIState.GetComponent<UIStateHandler> ().menuOne = true;
							UIState.GetComponent<UIStateHandler> ().menuTwo = false;
								}
						
						if (hit.collider.gameObject != null && hit.collider.gameObject.tag == ("menu2")) {
							UIState.GetComponent<UIStateHandler> ().menuOne = false;
							UIState.GetComponent<UIStateHandler> ().menuTwo = true;
						}


				}
		}
	}
}
