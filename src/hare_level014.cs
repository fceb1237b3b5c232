using UnityEngine;

public class hare_level014 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	private void OnTouchDown(Vector2 pos){
		gameObject.GetComponent<Animator>().enabled = false;
	}
}
