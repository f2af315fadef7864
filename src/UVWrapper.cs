using UnityEngine;

/// <summary>
/// Scrolls one material slot of this renderer; index must be a valid slot in sharedMaterials.
/// </summary>
public class UVWrapper : MonoBehaviour {
	
	//Variables for the MoveTexture method
	//material
	public float speed;
	public Material MaterialChoice;
	
	//control bools for scrolling direction

	public bool SwitchDirection;
	public bool SwitchAxis;
	public bool StartScrolling;
	public int index;

	void Start () {

		
	}

	/*=============METHODS==============*/
	//method for moving textures up and down
	public void MoveTextureUpOrDown(){
		// Repeat wrapping lets the offset grow without bound while the texture keeps tiling.
		renderer.sharedMaterials[index].mainTexture.wrapMode = TextureWrapMode.Repeat;

		if(SwitchDirection){
			// Offset is speed times total elapsed time, not accumulated per frame; speed 0.5 gives
			// an offset of 5 after ten seconds.
			renderer.sharedMaterials[index].mainTextureOffset = new Vector2(0,speed)*Time.time;
		}
		if(!SwitchDirection){
			renderer.sharedMaterials[index].mainTextureOffset = new Vector2(0,-speed)*Time.time;
		}
	}

	//method for moving textures left and right
	public void MoveTextureLeftOrRight(){
		renderer.sharedMaterials[index].mainTexture.wrapMode = TextureWrapMode.Repeat;
		if(SwitchDirection){
			renderer.sharedMaterials[index].mainTextureOffset = new Vector2(speed,0)*Time.time;
		}
		if(!SwitchDirection){
			renderer.sharedMaterials[index].mainTextureOffset = new Vector2(-speed,0)*Time.time;
		}
	}

	/*=============autocalls==============*/
	void Update () {
		
		// SwitchAxis false scrolls vertically, true horizontally; SwitchDirection flips the sign.
		if(StartScrolling){
			if(!SwitchAxis){
				MoveTextureUpOrDown();
			}else {
				MoveTextureLeftOrRight();
			}
		}
		
	}
}
