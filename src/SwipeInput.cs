using UnityEngine;
using System.Collections;

[System.Serializable]
public class SwipeInput : MonoBehaviour {
	
	private Vector3 v;
	/// <summary>
	/// Shared with Right: 1 blocks new swipes and attacks until it is released.
	/// </summary>
	public static int button;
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
		if(button == 0){
			if(Input.GetMouseButtonDown(0)){
				button = 1;
				swipeActive = 1;
				// Press position. The release compares only its y.
				v = Input.mousePosition;
			}
		}
	}
	
	
	public IEnumerator OnMouseUp() {
		
		// swipeActive allows only one release to act per press.
		if(Input.GetMouseButtonUp(0) && button == 1 && swipeActive == 1)
		{
			swipeActive = 0;
			// A downward release slides, and the lock stays on for twice the "Slide1" clip length.
			if(Input.mousePosition.y < v.y){
				print("slide");
				PlayerController.anim1 = 2;
				yield return new WaitForSeconds(slideJumpAnimation["Slide1"].clip.length*2);	
				button = 0;
				
				
			}
			else if(Input.mousePosition.y > v.y){
				print("jump");
				
				PlayerController.anim1 = 1;
				// A jump keeps the lock on for 1.75 times the "Jump1" clip length.
				yield return new WaitForSeconds(slideJumpAnimation["Jump1"].clip.length*1.75f);	
				button = 0;
			}
			// No vertical movement releases the lock without any action.
			else if(Input.mousePosition.y == v.y){
				button = 0;
			}
		}
	}
}
