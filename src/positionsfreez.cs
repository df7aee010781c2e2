/*
 * Stores local position and rotation at Start and restores them every frame, keeping the object
 * fixed relative to its parent.
 */
using System;
using UnityEngine;

[Serializable]
public class positionsfreez : MonoBehaviour
{
	public Vector3 pos ;
	public Quaternion rot ;
	public virtual void  Start (){
		this.pos = this.transform.localPosition ; 
		this.rot = this.transform.localRotation ; 
	}
	public virtual void  Update (){
		this.transform.localPosition = this.pos ; 
		this.transform.localRotation = this.rot ; 
	}
	public virtual void  Main (){}
}
