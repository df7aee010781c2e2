using UnityEngine;

/// <summary>
/// Attaching this component adds no behaviour of its own.
/// </summary>
[System.Serializable]
public class escape : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
