/*
 * Reads a vertical swipe over this object: the press records the pointer and takes the shared
 * inputLock, and the release compares heights to request a slide (2) or a jump (1), holding the
 * lock while the animation plays.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SwipeInput : MonoBehaviour {
	
	private Vector3 pressPosition;
	public static int inputLock;
	public  GameObject playerObject;
	
	public  Animation slideJumpAnimation;
	public  int swipeActive;
	// Use this for initialization
	public void Start () {
		
		slideJumpAnimation = playerObject.GetComponent<Animation>();
	}
	
	// Update is called once per frame
	public void Update () {
		
		
	}
	
	
	
	public void OnMouseDown() {
		if(inputLock == 0){
			if(Input.GetMouseButtonDown(0)){
				inputLock = 1;
				swipeActive = 1;
				pressPosition = Input.mousePosition;
			}
		}
	}
	
	
	public IEnumerator OnMouseUp() {
		
		if(Input.GetMouseButtonUp(0) && inputLock == 1 && swipeActive == 1)
		{
			swipeActive = 0;
			if(Input.mousePosition.y < pressPosition.y){
				print("slide");
				PlayerController.requestedAction = 2;
				// A slide holds the lock for twice the "Slide1" clip length, a jump for 1.75 times
				// "Jump1"; a release at the same height frees it at once.
				yield return new WaitForSeconds(slideJumpAnimation["Slide1"].clip.length*2);	
				inputLock = 0;
				
				
			}
			else if(Input.mousePosition.y > pressPosition.y){
				print("jump");
				
				PlayerController.requestedAction = 1;
				yield return new WaitForSeconds(slideJumpAnimation["Jump1"].clip.length*1.75f);	
				inputLock = 0;
			}
			else if(Input.mousePosition.y == pressPosition.y){
				inputLock = 0;
			}
		}
	}
}
