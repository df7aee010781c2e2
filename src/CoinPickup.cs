/*
 * Spins a coin pickup each frame; when the player-tagged object hits it, it plays the shared coin
 * sound, adds one to both the per-run and saved coin counters, and starts rising.
 */
using UnityEngine;

[System.Serializable]
public class CoinPickup : MonoBehaviour {
	
	public int isRising;
	public GameObject coinSound;

	// Use this for initialization
	public void Start () {

		coinSound = GameObject.Find("coinsound");
	}
	
	// Update is called once per frame
	public void Update () {
		this.transform.Rotate(0,5,0);
		if(isRising == 1){
			Vector3 pos = transform.position;
			pos.y += 0.1f;
			transform.position = pos;
		}
	}
	
	public void OnCollisionEnter(Collision coll){
		if(coll.gameObject.tag == "Krishna"){

			coinSound.GetComponent<AudioSource>().Play();
			coindisplay.coin++;
			Total.coinCount++;
			isRising = 1;
		}
	}
}
