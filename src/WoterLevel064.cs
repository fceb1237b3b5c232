using UnityEngine;

public class WoterLevel064 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos){
		GetComponent<AudioSource> ().Play ();
	}
}
