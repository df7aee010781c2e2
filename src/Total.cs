/*
 * Loads the coin count, sound flag and unlock level from PlayerPrefs at start, writes all three
 * back every frame, and pauses the audio listener while soundOn is 1.
 */
using UnityEngine;

[System.Serializable]
public class Total : MonoBehaviour {

	public static int coinCount;
	public static int soundOn;
	public static int lockLevel;
	// Use this for initialization
	public void Start () {
		coinCount = PlayerPrefs.GetInt("cn");
		soundOn = PlayerPrefs.GetInt("snd");
		lockLevel = PlayerPrefs.GetInt("lck");
	}
	
	// Update is called once per frame
	public void Update () {
		PlayerPrefs.SetInt("cn",coinCount);
		PlayerPrefs.SetInt("snd",soundOn);
		PlayerPrefs.SetInt("lck",lockLevel);
		if(soundOn == 0){
			AudioListener.pause = false;
		}
		if(soundOn == 1){
			AudioListener.pause = true;
		}
	}
}
