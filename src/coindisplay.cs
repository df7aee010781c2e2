using UnityEngine;

[System.Serializable]
public class coindisplay : MonoBehaviour {
	
	/// <summary>
	/// Per-run count, reset to 0 whenever a scene containing this starts.
	/// </summary>
	public static int coin;
	public UnityEngine.UI.Text displayText;
	
	// Use this for initialization
	public void Start () {
		coin = 0;
	}
	
	// Update is called once per frame
	public void Update () {
		displayText.text = "COINS:" + coin;
	}
}
