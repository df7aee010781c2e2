using UnityEngine;

[System.Serializable]
public class Restart : MonoBehaviour {

	public int level;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Refreshed every frame, so a tap always reloads the current scene.
		level = Application.loadedLevel;
	}

	public void OnMouseDown () {

		Application.LoadLevel(level);
	}
}
