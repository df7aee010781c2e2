using UnityEngine;

[System.Serializable]
public class level1 : MonoBehaviour {
	
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		
	}
	
	public void OnMouseDown () {
		
		// Scene 1 is always available, with no lock or coin check.
		Application.LoadLevel(1);
	}
}
