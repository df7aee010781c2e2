using UnityEngine;

[System.Serializable]
public class Rotate : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Rotates one degree about z every frame.
		this.transform.Rotate(0,0,1);
	}
}
