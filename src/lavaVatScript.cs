/*
 * Loops the named animation and spawns lavaObject at pos when the clip time passes
 * instantiateTime.
 */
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
        // The window is 0.03 seconds wide; at 60 frames per second frames are about 0.017 seconds
        // apart, so one or two frames can fall in it, and each of them spawns once.
        if (animation[animtaionName].time > instantiateTime && animation[animtaionName].time <= instantiateTime + .03)
        {
            playing = true;
        }

        if (playing)
        {
            Instantiate(lavaObject, pos, lavaObject.transform.rotation);
            playing = false;
        }

        if (!animation.isPlaying)
		{
			animation.Play();
		}
	}
}
