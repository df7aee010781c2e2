using UnityEngine;

[System.Serializable]
public class loading : MonoBehaviour {
	
	public int count;

	public GameObject[] dot;

	// Use this for initialization
	public void Start () {
		// count rises every 0.5 s from the start.
		InvokeRepeating("AdvanceDot",0,0.5f);
	}
	
	// Update is called once per frame
	public void Update () {
		// At 5 (after 2.5 s) all four dots hide and the cycle restarts. dot needs at least 4
		// entries.
		if(count >= 5){
			count = 0;
			for(int i = 0; i < 4; i++){
				dot[i].SetActive(false);
			}
		}
		else{
			for(int k = 0; k < count; k++){
				dot[k].SetActive(true);
			}
		}
	}

	public void AdvanceDot(){
		count++;
	}
}
