/*
 * The lever flips while pressed and opens the exit only when the level controller has reached step
 * 10.
 */
using UnityEngine;

public class LeverLevel053 : MonoBehaviour {
	private Level053Controller controller;
	void Start () {
		// The controller is looked up on the object named "Items".
		controller = GameObject.Find("Items").GetComponent<Level053Controller>();
	}
	
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos){
		// A y scale of -1 mirrors the lever upside down while it is held.
		gameObject.transform.localScale = new Vector3(1,-1,1);
		GetComponent<AudioSource> ().Play ();
		if(controller.step==10){
			GameObject.Find ("Exit").GetComponent<Exit>().open ();
		}
	}
	
	void OnTouchDrag(Vector2 pos) {
		
	}
	void OnTouchUp(){
		gameObject.transform.localScale = new Vector3(1,1,1);
		GetComponent<AudioSource> ().Play ();
	}
}
