using UnityEngine;

public class lavaVatScript : MonoBehaviour {

    public Rigidbody lavaObject;
    public float timer;
    public float instantiateTime;
    public bool playing;
    public Vector3 pos;
    public string animtaionName;

	// Use this for initialization
	void Start () {
        animation[animtaionName].wrapMode = WrapMode.Once;

    }
	
	// Update is called once per frame
	void Update () {
        // Spawns inside a 0.03 second window after instantiateTime; a frame longer than that can
        // skip the spawn.
        if (animation[animtaionName].time > instantiateTime && animation[animtaionName].time <= instantiateTime + .03)
        {
            playing = true;
        }

        if (playing)
        {
            Vector3 transfrom = transform.position; 
            transfrom.y = transform.position.y + 3;
            // The spawn uses the pos field, not the transform-based value computed above.
            Rigidbody LavaCopy = Instantiate(lavaObject, pos, lavaObject.transform.rotation) as Rigidbody;
            playing = false;
        }

        if (!animation.isPlaying)
		{
			animation.Play();
		}
	}
}
