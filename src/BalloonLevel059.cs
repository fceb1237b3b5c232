/*
 * A draggable balloon that snaps onto a same-named target when released over it and otherwise
 * glides back to where it started. The trigger callbacks record whether it overlaps its target and
 * where that target is, and OnTouchUp reads those fields. A successful drop tints the target
 * green, plays a sound and asks Level059Controller to check whether every balloon is now placed.
 */
using UnityEngine;

public class BalloonLevel059 : MonoBehaviour {

	private Vector3 startPosition;
	/// <summary>
	/// Public so Level059Controller.checkFinish can read it; it is true only while the balloon
	/// overlaps a trigger whose object has exactly the same name.
	/// </summary>
	public bool isCollide_WithTarget;
	private Vector3 targetPos;
	private GameObject targetGameObj;
	private Level059Controller controller;
	// Use this for initialization
	void Start () {
		startPosition = gameObject.transform.position;
		isCollide_WithTarget = false;
		controller = GameObject.Find ("Items").GetComponent<Level059Controller>(); 
	}

	void Awake(){
	}
	// Update is called once per frame
	void Update () {

	}

	void OnTouchUp(){
		if (!isCollide_WithTarget) {
			TweenPosition.Begin (gameObject, 0.5f, startPosition);
		} else {
			// Takes x and y from the target but keeps the balloon's own z, so its depth does not
			// change.
			TweenPosition.Begin (gameObject, 0.5f, new Vector3 (targetPos.x, targetPos.y, gameObject.transform.position.z));
			if (targetGameObj != null) {
				// Only the RGB channels turn green; the target's current alpha is kept.
				targetGameObj.GetComponent<SpriteRenderer> ().color = new Color (Color.green.r, Color.green.g, Color.green.b, targetGameObj.GetComponent<SpriteRenderer> ().color.a) ;
			}
			GetComponent<AudioSource> ().Play ();
			controller.checkFinish () ;
		}
	}

	void OnTriggerEnter2D(Collider2D col){
		// Matching uses exact name equality, so each balloon and its target must share a name.
		if (col.gameObject.name == gameObject.name) {
			isCollide_WithTarget = true;
			targetPos = col.gameObject.transform.position;
			targetGameObj = col.gameObject;
		} 
	}

	void OnTriggerExit2D(Collider2D other) {
		if (other.gameObject.name == gameObject.name) {
			isCollide_WithTarget = false;
			if (targetGameObj != null) {
				// Restores white and keeps the alpha; targetGameObj keeps its reference, and only
				// the flag is cleared.
				targetGameObj.GetComponent<SpriteRenderer> ().color = new Color (1,1,1, targetGameObj.GetComponent<SpriteRenderer> ().color.a) ;
			}
		}
	}
}
