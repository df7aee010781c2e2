/*
 * Moves forward 0.075 units per frame in local space while unpaused, and turns to face y=90 on
 * entering a "Hercules" trigger or y=-90 on entering a "Hercules1" trigger.
 */
using UnityEngine;

[System.Serializable]
public class Herculess : MonoBehaviour {
	
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		if(Quit.Pause == 0){
			this.transform.Translate(Vector3.forward * 0.075f);
		}
	}


	public void OnTriggerEnter(Collider coll){
		if(coll.gameObject.tag == "Hercules"){
			Vector3 angles = this.transform.localEulerAngles;
			angles.y = 90;
			this.transform.localEulerAngles = angles;
		}
		if(coll.gameObject.tag == "Hercules1"){
			Vector3 angles = this.transform.localEulerAngles;
			angles.y = -90;
			this.transform.localEulerAngles = angles;
		}
	}
}
