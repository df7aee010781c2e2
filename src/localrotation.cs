/*
 * Sets the local y rotation each frame from rot, which Down flips between 0 and 1.
 */
using UnityEngine;

[System.Serializable]
public class localrotation : MonoBehaviour {

	public int rot;
	private int i;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		print(this.transform.localRotation.y);
		if(rot == 1){
			// All loop steps run within one frame, so only the last write shows: y ends at 1 when
			// rot is 1 and at -89 when rot is 0.
			for(i = 90;i > 0; i --){
				Vector3 angles = transform.localEulerAngles;
				angles.y = i;
				transform.localEulerAngles = angles;
			}
		}
		
		if(rot == 0){
			for(i = 0;i < 90; i++){
				Vector3 angles = transform.localEulerAngles;
				angles.y = -i;
				transform.localEulerAngles = angles;
			}
		}

	}

	public void Down () {
		if(rot == 0){
			rot = 1;
		}
		else{
			rot = 0;
		}
	}
}
