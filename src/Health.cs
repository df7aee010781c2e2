using UnityEngine;
using System.Collections;

[System.Serializable]
public class Health : MonoBehaviour {

	public GameObject slider;
	/// <summary>
	/// 0 is empty and 1 is full. The value is also used as the slider's x scale.
	/// </summary>
	public static  float healthLevel;

	// Use this for initialization
	public void Start () {

		healthLevel = 1;
	}
	
	// Update is called once per frame
	public void Update () {
		// Clamp before draining so pickups above 1 never widen the bar.
		if(healthLevel > 1){
			healthLevel = 1;
		}
		if(healthLevel >= 0){
		}
		else{
			healthLevel = 0;
			PlayerController.requestedAction = 4;
			StartCoroutine(QuitAfterDelay());
		}
		// Drains 0.0005 per frame while unpaused, so a full bar empties in about 2000 frames and
		// then stays at 0.
		if(Quit.Pause == 0 && healthLevel > 0){
			healthLevel -= 0.0005f;
		}
		Vector3 scale = slider.transform.localScale;
		scale.x = healthLevel;
		slider.transform.localScale = scale;

	}

	public IEnumerator QuitAfterDelay(){
	
		yield return new WaitForSeconds(0.5f);
		Quit.Pause = 1;
	}
}
