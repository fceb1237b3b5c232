/*
 * Checks where the tree4 piece is dropped. Trigger enter and exit events track whether it overlaps
 * an object named like targetObg. On release while overlapping, it plays the target's sound, hides
 * itself, shows the target's sprite and sets the parent Level037Controller to step 20, which arms
 * the tilt-right exit.
 */
using UnityEngine;

public class Tree4Level037 : MonoBehaviour {
	public GameObject targetObg;
	private bool isColideWithTarget;
	// Use this for initialization
	void Start () {
		isColideWithTarget = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void OnTriggerEnter2D(Collider2D col)
	{
		// The match is by name, not by reference, so an object with the same name also counts.
		if (col.gameObject.name == targetObg.name) {
			isColideWithTarget = true;
		}
	}
	
	void OnTriggerExit2D(Collider2D other) {
		if (other.gameObject.name == targetObg.name) {
			isColideWithTarget = false;
		}
	}
	
	void OnTriggerStay2D(Collider2D coll) {
	}

	
	void OnTouchUp()
	{
		if (isColideWithTarget) {
			targetObg.GetComponent<AudioSource>().Play ();
			gameObject.SetActive(false);
			targetObg.GetComponent<SpriteRenderer>().enabled = true;
			// The controller is looked up on the parent chain, so this object must sit under
			// Level037Controller.
			GetComponentInParent<Level037Controller> ().step = 20;
		}
	}
}
