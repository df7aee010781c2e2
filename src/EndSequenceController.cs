/*
 * Ends a run when this object falls below a height floor, health reaches zero, or it touches a
 * goal-tagged object, swapping the game canvas for the end canvas and starting the end coroutine.
 * Collisions also lower health, restart effect objects, and on an "Abst1" hit pin x to the hit
 * object's x. The coroutine sets the shared Quit.Pause flag that other scripts read to stop
 * movement.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EndSequenceController : MonoBehaviour {
	public GameObject shieldEffect;
	public GameObject abst1;
	public GameObject abst2;
	public GameObject krishnamain;
	public GameObject gameCanvas;
	public GameObject endCanvas;
	public GameObject congrats;
	public float targetX;
	public int begin;
	/// <summary>
	/// 1 once the end sequence has started, so it plays only once.
	/// </summary>
	public int ending;
	public AudioSource playSource;
	public AudioSource hitSource;
	public AudioSource endSource;
	

	// Use this for initialization
	public void Start () {
		begin = 0;
	}
	
	// Update is called once per frame

	public void Update () {
		// Scene index 3 uses a lower floor of -5 instead of -2.5, and this branch does not set
		// requestedAction itself.
		if(Application.loadedLevel != 3){
		// Once begin is 1, x is snapped to targetX every frame.
		if(begin == 1){
			Vector3 posX = this.transform.position;
			posX.x = targetX;
			this.transform.position = posX;
		}
		if(transform.position.y >= -2.5f){
		}
		else{
			PlayerController.requestedAction = 4;
			Vector3 posY = transform.position;
			// After clamping to -3 y stays below -2.5, so this branch runs again every frame; the
			// ending flag keeps the sequence from replaying.
			posY.y = -3;
			transform.position = posY;
			gameCanvas.SetActive(false);
			endCanvas.SetActive(true);

			StartCoroutine(PlayEndSequence());
		}
	}
		else{
			if(begin == 1){
				Vector3 posX = this.transform.position;
				posX.x = targetX;
				this.transform.position = posX;
			}
			if(transform.position.y >= -5){
			}
			else{
				Vector3 posY = transform.position;
				posY.y = -5;
				transform.position = posY;
				gameCanvas.SetActive(false);
				endCanvas.SetActive(true);
				StartCoroutine(PlayEndSequence());
			}
		}
		// Health is checked every frame, so a zero level from any source ends the run.
		if(Health.healthLevel > 0){
		}
		else{
			gameCanvas.SetActive(false);
			endCanvas.SetActive(true);
			StartCoroutine(PlayEndSequence());
		}
	}
	
	public IEnumerator PlayEndSequence(){
		// Runs once and only while unpaused, so later calls and calls made after the pause is set
		// do nothing.
		if(Quit.Pause == 0 && ending == 0){
			ending = 1;
			playSource.Play();
			PlayerController.requestedAction = 4;
			yield return new WaitForSeconds(0.5f);
			endSource.Play();
			Quit.Pause = 1;
		}

	}
	
	
	public void OnCollisionEnter(Collision coll){

		if(coll.gameObject.tag == "Abst"){
			hitSource.Play();
			shieldEffect.SetActive(false);
			// Turning the effect off and then on restarts it on each hit.
			shieldEffect.SetActive(true);
			Health.healthLevel -= 0.05f;
			coll.gameObject.SetActive(false);
		}

		if(coll.gameObject.tag == "Handy"){
			playSource.Play();
			abst1.SetActive(false);
			abst1.SetActive(true);
		}

		if(coll.gameObject.tag == "Abst1"){
			hitSource.Play();
			krishnamain.SetActive(false);
			targetX = coll.gameObject.transform.position.x;
			begin = 1;
		}
		if(coll.gameObject.tag == "Enemy"){
			coll.gameObject.SetActive(false);
			Health.healthLevel -= 0.2f;
			hitSource.Play();
			shieldEffect.SetActive(false);
			shieldEffect.SetActive(true);
		}

		if(coll.gameObject.tag == "GameOver"){
			playSource.Play();
			
			// Reaching the goal sets requestedAction to 1 and shows congrats along with the end
			// canvas.
			PlayerController.requestedAction = 1;

			gameCanvas.SetActive(false);
			endCanvas.SetActive(true);
			congrats.SetActive(true);
			abst2.SetActive(false);
			abst2.SetActive(true);
			StartCoroutine(PlayEndSequence());
		}
	}
}
