using UnityEngine;

[System.Serializable]
public class Herculess : MonoBehaviour {
	
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		if(Quit.Pause == 0){
			// Moves 0.075 units per frame along local forward, only while unpaused.
			this.transform.Translate(Vector3.forward * 0.075f);
		}
	}


	public void OnTriggerEnter(Collider coll){
		// Turn markers set an absolute yaw: "Hercules" gives 90 and "Hercules1" gives -90.
		if(coll.gameObject.tag == "Hercules"){
			int i = 90;
			Vector3 pos = this.transform.localEulerAngles;
			pos.y = i;
			this.transform.localEulerAngles = pos;
		}
		if(coll.gameObject.tag == "Hercules1"){
			int i1 = -90;
			Vector3 pos1 = this.transform.localEulerAngles;
			pos1.y = i1;
			this.transform.localEulerAngles = pos1;
		}
	}
}
