using UnityEngine;

[System.Serializable]
public class Slope : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}


	public void OnCollisionEnter(Collision coll){

		if(coll.gameObject.tag == "Krishna"){
			// Touching a slope resets the player's ActionState to 0.
			PlayerController.ActionState = 0;
			print("Slope");
		}
	}

	public void OnCollisionExit(Collision coll){

		if(coll.gameObject.tag == "Krishna"){

			print("out");
		}
	}
}
