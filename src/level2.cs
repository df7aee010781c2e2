/*
 * Hides the lock overlay and loads scene 2 once lockLevel is at least 1; otherwise a click shows
 * the buy panel with 150 or more coins, or the not-enough-coins panel.
 */
using UnityEngine;

[System.Serializable]
public class level2 : MonoBehaviour {
	
	public GameObject buy;
	public GameObject nocoins;
	public GameObject loading;
	public GameObject lockOverlay;

	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {

		if(Total.lockLevel >= 1){
			lockOverlay.SetActive(false);
		}
	}
	
	public void OnMouseDown () {
		
		if(Total.lockLevel >= 1){
			this.loading.SetActive(true);
			Application.LoadLevel(2);
		}
		else{
			if(Total.coinCount >= 150){
				buy.SetActive(true);
			}
			else{
				nocoins.SetActive(true);
			}
		}
	}
}
