using UnityEngine;

public class RopeLevel058 : MonoBehaviour {

	public Level058Controller controller;
	// Use this for initialization
	void Start () {
		controller = GameObject.Find ("Items").GetComponent<Level058Controller> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchUp(){
		if (controller.step != 10) {
			TweenPosition.Begin (gameObject, 1.0f, new Vector3 (gameObject.transform.position.x, 3.8f, gameObject.transform.position.z));
		} 
	}
}
