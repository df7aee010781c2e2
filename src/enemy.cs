using UnityEngine;

[System.Serializable]
public class enemy : MonoBehaviour {

	public Animation enemyAnimation;
	public GameObject playerObject;

	// Use this for initialization
	public void Start () {
		enemyAnimation = this.GetComponent<Animation>();
	}
	
	// Update is called once per frame
	public void Update () {
		// Attacks when less than 3 units ahead of the player in x, and also after being passed,
		// since the difference goes negative.
		if(this.transform.position.x - playerObject.transform.position.x < 3){
			enemyAnimation.Play("enemy");
		}else{
			enemyAnimation.Play("idle");
		}
	}
}
