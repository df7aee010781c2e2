using UnityEngine;

[System.Serializable]
public class QT_yes : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}

	public void OnMouseDown () {
	
		// Scene 0 is the first scene in the build settings.
		Application.LoadLevel(0);
	}
}
