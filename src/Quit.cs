using UnityEngine;

[System.Serializable]
public class Quit : MonoBehaviour {
	
	public GameObject Other;
	public GameObject Other1;
	public GameObject Other2;
	/// <summary>
	/// 0 means running and 1 means paused or ended. It is shared by all scripts and reset on each
	/// scene start.
	/// </summary>
	public static int Pause;
	
	// Use this for initialization
	public void Start () {
		Pause = 0;
	}
	
	// Update is called once per frame
	public void Update () {
		if(Input.GetKeyDown("escape")){	
			Pause = 1;
			Other.SetActive(false);
			Other1.SetActive(true);
		}
	}

	/// <summary>
	/// The pointer entering the collider pauses the game, the same as pressing escape.
	/// </summary>
	public void OnMouseEnter () {
		Pause = 1;
		Other.SetActive(false);
		Other1.SetActive(true);

				}
}
