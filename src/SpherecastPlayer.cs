using UnityEngine;

/// <summary>
/// Holds tuning fields only; this class has no behaviour.
/// </summary>
public class SpherecastPlayer : MonoBehaviour {

	public float rayDirection;
	public float PlayerRadius;
	public float originOffset;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
