/*
 * Tells the level controller to remove the key when an object named exactly "key" enters this
 * trigger.
 */
using UnityEngine;

public class CatLevel058 : MonoBehaviour {
	Level058Controller controller;
	void Start () {
		controller = GameObject.Find("Items").GetComponent<Level058Controller>();
	}

	void OnTriggerEnter2D(Collider2D col) {
		if(col.gameObject.name == "key"){
			controller.removeKey();
		}
	}
	
	void OnTriggerExit2D(Collider2D other) {

	}

	void OnTriggerStay2D(Collider2D coll) {
		
	}
	
	void Update () {
	
	}
}
