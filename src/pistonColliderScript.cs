/*
 * Shoves the player along x by setting the position directly while the player touches this
 * collider, with the direction picked by where the parent's looping animation clip is in time. The
 * collision callbacks keep collided true only during contact, and Update restarts the clip each
 * time it stops.
 */
using UnityEngine;

public class pistonColliderScript : MonoBehaviour {
    public bool collided;
    public bool pushleft;
    public bool pushRight;
    public float pushLeftTime;
    public float pushRightTime;
    public float leftforce;
    public float rightforce;
    public string animtaionName;
    public GameObject Parent;
    public GameObject Player;
	
	void OnCollisionEnter (Collision other) {
        if (other.gameObject.tag == "Player"){
            collided = true;
        }
	}
	
	void OnCollisionExit(Collision other) {
        if (other.gameObject.tag == "Player"){
            collided = false;
        }
    }

	void Start () {
        Parent.animation[animtaionName].wrapMode = WrapMode.Once;
	}
	
	// Update is called once per frame
	void Update () {

        if (collided){
            // With pushRightTime 0, clip times up to pushLeftTime move the player by -rightforce
            // each frame, and later times move it by +leftforce. For example, with pushLeftTime 1
            // and rightforce 0.1, the first second moves the player 0.1 per frame toward -x.
            if (pushRightTime == 0){
                if (Parent.animation[animtaionName].time > pushRightTime && Parent.animation[animtaionName].time <= pushLeftTime){
                    Vector3 pos = Player.transform.position;
                    pos.x = Player.transform.position.x - rightforce;
                    Player.transform.position = pos;
                    Debug.Log("pushing right");
                }

                if (Parent.animation[animtaionName].time > pushLeftTime){
                    Vector3 pos = Player.transform.position;
                    pos.x = Player.transform.position.x + leftforce;
                    Player.transform.position = pos;
                    Debug.Log("pushing right");
                }
            }
            else if (pushRightTime > 0){
                if (Parent.animation[animtaionName].time > pushLeftTime && Parent.animation[animtaionName].time <= pushRightTime){
                    Vector3 pos = Player.transform.position;
                    pos.x = Player.transform.position.x + leftforce;
                    Player.transform.position = pos;
                    Debug.Log("pushing left");
                }

                if (Parent.animation[animtaionName].time > pushRightTime){
                    Vector3 pos = Player.transform.position;
                    pos.x = Player.transform.position.x - rightforce;
                    Player.transform.position = pos;
                    Debug.Log("pushing right");
                }
            }
        }

        if (!Parent.animation.isPlaying){
			Parent.animation.Play();
		}

	}
}
