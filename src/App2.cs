using UnityEngine;

[System.Serializable]
public class App2 : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}

	/// <summary>
	/// Runs when this object's collider is clicked or tapped, and opens a store page.
	/// </summary>
	public void OnMouseDown () {

		Application.OpenURL ("https://play.google.com/store/apps/details?id=zalnolor.junglecastlekidrun");
	}
}
