using UnityEngine;

[System.Serializable]
public class ResumeButton : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}

	public void OnMouseDown () {

		// Setting Pause to 0 lets every Pause-gated script move again.
		Quit.Pause = 0;
	}
}
