/*
 * A component whose virtual Start, Update and Main do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class PlaceholderBehaviour : MonoBehaviour
{
	public virtual void  Start (){}
	
	public virtual void  Update (){}
	
	public virtual void  Main(){}
}
