/*
 * A click triggers an attack while unpaused: it requests action 3 from PlayerController, takes the
 * shared SwipeInput.inputLock so swipes are ignored, waits twice the "Attak1" clip length, then
 * frees the lock and spawns a bullet that is destroyed after one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Right : MonoBehaviour {

	private GameObject clone;
	public  GameObject gunMuzzle;
	public  GameObject Bullet;
	public  GameObject playerObject;
	
	public  Animation attackAnimation;
	// Use this for initialization
	public void Start () {
		SwipeInput.inputLock = 0;
		attackAnimation = playerObject.GetComponent<Animation>();
		
	}
	
	// Update is called once per frame
	public void Update () {
		
		
	}
	
	
	
	public IEnumerator OnMouseDown() {
		
		if(Quit.Pause == 0){
		    if(SwipeInput.inputLock == 0){
		    	PlayerController.requestedAction = 3;
		    	SwipeInput.inputLock = 1 ;
		    	yield return new WaitForSeconds(attackAnimation["Attak1"].clip.length*2);	
		    	SwipeInput.inputLock = 0;
		    	clone = (GameObject)Instantiate(Bullet, gunMuzzle.transform.position + new Vector3(0.25f,0.1f,0), Bullet.transform.rotation);

		    	Destroy(clone,1.0f);
		    }
		}
	}
}
