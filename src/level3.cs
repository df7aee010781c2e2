/*
 * Unlocks scene 3 at lockLevel 2 or more; below that, a click shows a progress prompt at level 0,
 * or at level 1 the buy panel with 300 or more coins, else the not-enough-coins panel.
 */
using UnityEngine;

[System.Serializable]
public class level3 : MonoBehaviour {
	
	public GameObject buy;
	public GameObject nocoins;
	public GameObject loading;
	public GameObject progressPrompt;
	public GameObject lockOverlay;

	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		if(Total.lockLevel >= 2){
			lockOverlay.SetActive(false);
		}
	}
	
	public void OnMouseDown () {
		
		if(Total.lockLevel >= 2){
			this.loading.SetActive(true);
			Application.LoadLevel(3);
		}
		else{
			if(Total.lockLevel == 0){
				progressPrompt.SetActive(true);
			}
			else{
				if(Total.coinCount >= 300){
					buy.SetActive(true);
				}
				else{
					nocoins.SetActive(true);
				}
			}
		}
	}
}
