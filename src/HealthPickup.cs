using UnityEngine;

[System.Serializable]
public class HealthPickup : MonoBehaviour {
	
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		this.transform.Rotate(0,5,0);
	}
	
	public void OnCollisionEnter(Collision coll){
		if(coll.gameObject.tag == "Krishna"){
			// Health may exceed 1 briefly; Health clamps it on its next Update.
			Health.healthLevel += 0.2f;
		this.gameObject.SetActive(false);
		}
	}
}
