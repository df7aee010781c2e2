/*
 * Each frame, shows the saved coin total and shows only one of the two sound buttons, chosen by
 * Total.soundOn; a click flips soundOn between 0 and 1, and Total saves it and pauses audio when
 * it is 1.
 */
using UnityEngine;

[System.Serializable]
public class SoundControle : MonoBehaviour {
	
	public GameObject soundOnButton;
	public GameObject soundOffButton;
	public UnityEngine.UI.Text coinText;

	// Use this for initialization
	public void Start () {

	}
	
	// Update is called once per frame
	public void Update () {
		coinText.text = "" + Total.coinCount + " Coins";
		if(Total.soundOn == 0){
			soundOnButton.SetActive(true);
			soundOffButton.SetActive(false);
		}
		if(Total.soundOn == 1){
			soundOnButton.SetActive(false);
			soundOffButton.SetActive(true);
		}
	}
	
	public void OnMouseDown () {
		
		if(Total.soundOn == 1){
			Total.soundOn = 0;
		}
		else{
			Total.soundOn = 1;
		}
	}
}
