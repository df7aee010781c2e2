/*
 * Each frame starts a one-second wait; the first wait to finish deactivates the object, which
 * stops further Update calls.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class mins1 : MonoBehaviour
{
	public virtual void  Start (){}
	public virtual void  Update () {
		StartCoroutine(this.WaitThenDeactivate()); 
	}
	public virtual IEnumerator WaitThenDeactivate () { 
		yield return new WaitForSeconds (1) ; 
		this.gameObject.SetActive ( false  ) ; 
	}
	public virtual void  Main (){}
}
