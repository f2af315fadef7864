using UnityEngine;

public class CheckpointGlow : MonoBehaviour {

	// Checkpoint colours need to glow when reached
	public bool Glow;
	public int Index;
	public float increment;
	public float intensity;
	// Use this for initialization
	void Start () {
		intensity = 0.43f;
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("Player"))
		{
			Glow = true;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Glow)
		{
			intensity = 1.43f;
			// Steps the emission by 0.1 per frame toward 1.43, so reaching it takes about ten
			// frames and may overshoot slightly.
			if(increment < intensity)
			{
				increment += 0.1f;
			}
			renderer.materials[Index].SetFloat("_emi_intensity",increment);
		}
		else
		{
			intensity = 0.43f;
			// Fades back toward 0.43 by the same 0.1 step when not glowing.
			if (increment > intensity)
			{
					increment -= 0.1f;
			}
			renderer.materials[Index].SetFloat("_emi_intensity",increment);
		}
	}
}
