/*
 * Quits the application on Escape or on a click on this object.
 */
using UnityEngine;

[System.Serializable]
public class Quit1 : MonoBehaviour {

	public void Update () {
		if(Input.GetKeyDown("escape")){
			Application.Quit();

		}
	}

	public void OnMouseDown () {

		Application.Quit();
	}
}
