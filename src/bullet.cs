using UnityEngine;

[System.Serializable]
public class bullet : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Moves along local down at 0.3 per frame; the prefab rotation sets the world direction.
		this.transform.Translate(Vector3.down * 0.3f);
	}

	public void OnCollisionEnter(Collision coll){

		// Both the bullet and the enemy are disabled. Right destroys the bullet object later.
		if(coll.gameObject.tag == "Enemy"){
			coll.gameObject.SetActive(false);
			this.gameObject.SetActive(false);
		}
	}
}
