/*
 * Moves a running character: each unpaused frame it moves the object along its local forward axis
 * and picks an action from keys or the static requestedAction. ActionState 0 restarts the Run1
 * clip and is then set to -1, so this happens once. States 1 to 4 start PlayActionSequence, which
 * plays the jump, slide, attack or Over1 clip. The controle flag lets one sequence run at a time,
 * and a finished sequence sets ActionState to 0 to resume running.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class PlayerController : MonoBehaviour
{
	public float thrust ;
	public Rigidbody PlayerBody ;
	public Animation PlayerAnimation ;
	/// <summary>
	/// Static, so it is shared by every PlayerController and readable by other scripts.
	/// </summary>
	[NonSerialized]
	static public int ActionState ;
	public float Speed ;
	[NonSerialized]
	static public int requestedAction ;
	public GameObject coll ;
	/// <summary>
	/// This is 1 while a sequence runs, and a sequence started meanwhile finds it set and does
	/// nothing.
	/// </summary>
	public int controle ;
	
	public virtual void  Start()
	{
		this.controle = 0 ; 
		// Both statics are reset because static values outlive this component.
		PlayerController.ActionState = 0 ; 
		PlayerController.requestedAction = 0 ; 
		this.PlayerBody = this.GetComponent<Rigidbody>() ; 
		this.PlayerAnimation = this.GetComponent<Animation>() ; 
		this.Speed = 0.1f ; 
	}
	
	public virtual void  Update()
	{
		if (Quit.Pause == 0)
		{
			// At Speed 0.075 this moves 0.075 units per frame.
			this.transform.Translate(Vector3.forward * this.Speed) ; 
			if (PlayerController.ActionState == 0)
			{
				this.Speed = 0.075f ; 
				this.PlayerAnimation.Play("Run1") ; 
				this.PlayerAnimation["Run1"].speed = 1 ; 
				PlayerController.ActionState = -1 ; 
			}
			// Other scripts can request an action through requestedAction. The sequence clears it
			// when it starts.
			if (Input.GetKeyDown("space") || PlayerController.requestedAction == 1)
			{
				PlayerController.ActionState = 1 ; 
				StartCoroutine(this.PlayActionSequence()) ; 
				this.Speed = 0.075f ; 
			}
			if (Input.GetKeyDown("1") || PlayerController.requestedAction == 2)
			{
				PlayerController.ActionState = 2 ; 
				StartCoroutine(this.PlayActionSequence()) ; 
				this.Speed = 0.075f ; 
			}
			if (Input.GetKeyDown("2") || PlayerController.requestedAction == 3)
			{
				PlayerController.ActionState = 3 ; 
				StartCoroutine(this.PlayActionSequence()) ; 
				this.Speed = 0.075f ; 
			}
			if (Input.GetKeyDown("3") || PlayerController.requestedAction == 4)
			{
				PlayerController.ActionState = 4 ; 
				StartCoroutine(this.PlayActionSequence()) ; 
				// Speed 0 stops movement; the state 4 sequence never resets ActionState or
				// controle, so no later sequence runs and Run1 is not restarted.
				this.Speed = 0 ; 
			}
		}
	}
	
	public virtual IEnumerator PlayActionSequence()
	{
		if (PlayerController.ActionState == 1 && this.controle == 0)
		{
			this.controle = 1 ; 
			PlayerController.requestedAction = 0 ; 
			this.PlayerBody.useGravity = false ; 
			this.PlayerAnimation.Play("Jump1") ; 
			this.PlayerAnimation["Jump1"].speed = 0.5f ; 
			// At half speed the clip takes twice its length, so this waits for one full play with
			// gravity off.
			yield return new WaitForSeconds(this.PlayerAnimation["Jump1"].clip.length * 2) ; 
			PlayerController.ActionState = 0 ; 
			this.PlayerBody.useGravity = true ; 
			this.controle = 0 ; 
		}
		if (PlayerController.ActionState == 2 && this.controle == 0)
		{
			this.controle = 1 ; 
			PlayerController.requestedAction = 0 ; 
			// The capsule is made lower and thinner for the slide and set back to 0.85 by 0.3
			// afterwards.
			this.coll.GetComponent<CapsuleCollider>().height = 0.5f ; 
			this.coll.GetComponent<CapsuleCollider>().radius = 0.01f ; 
			this.PlayerAnimation.Play("Slide1") ; 
			this.PlayerAnimation["Slide1"].speed = 0.25f ; 
			yield return new WaitForSeconds(this.PlayerAnimation["Slide1"].clip.length * 4) ; 
			PlayerController.ActionState = 0 ; 
			this.coll.GetComponent<CapsuleCollider>().height = 0.85f ; 
			this.coll.GetComponent<CapsuleCollider>().radius = 0.3f ; 
			this.PlayerBody.useGravity = true ; 
			this.controle = 0 ; 
		}
		if (PlayerController.ActionState == 3 && this.controle == 0)
		{
			this.controle = 1 ; 
			PlayerController.requestedAction = 0 ; 
			this.PlayerAnimation.Play("Attak1") ; 
			this.PlayerAnimation["Attak1"].speed = 0.25f ; 
			yield return new WaitForSeconds(this.PlayerAnimation["Attak1"].clip.length * 4) ; 
			PlayerController.ActionState = 0 ; 
			this.coll.GetComponent<CapsuleCollider>().enabled = true ; 
			this.PlayerBody.useGravity = true ; 
			this.controle = 0 ; 
		}
		if (PlayerController.ActionState == 4 && this.controle == 0)
		{
			this.controle = 1 ; 
			PlayerController.requestedAction = 0 ; 
			this.PlayerBody.useGravity = false ; 
			this.coll.GetComponent<CapsuleCollider>().enabled = false ; 
			this.PlayerAnimation.Play("Over1") ; 
			this.PlayerAnimation["Over1"].speed = 0.25f ; 
			yield return new WaitForSeconds(this.PlayerAnimation["Over1"].clip.length) ; 
		}
	}
	
	public virtual void  Main()
	{
		
	}

}
