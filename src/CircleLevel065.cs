/*
 * A numbered circle in a 3x3 grid that the player drags onto another circle to swap the two.
 * OnTouchDown lifts it in depth and records the slot it came from, OnTouchDrag moves it with the
 * pointer while its collider is enabled, and the trigger callbacks track the circle it last
 * overlapped. On release the two circles tween into each other's slots, and Level065Controller
 * swaps their array entries and rechecks the sums. With no overlap, the circle snaps straight
 * back.
 */
using UnityEngine;

public class CircleLevel065 : MonoBehaviour {

	/// <summary>
	/// This value is summed by Level065Controller.checkFinish.
	/// </summary>
	public int number;
	private GameObject lastColideObj;
	private Vector3 startPos;
	private Vector3 posCurrentObj;
	private Level065Controller controller;

	// Use this for initialization
	void Start () {
		startPos = gameObject.transform.position;
		controller = GameObject.Find ("desk").GetComponent<Level065Controller> ();
		// With multi-touch off, only one touch is tracked, so only one circle is dragged at a
		// time.
		Input.multiTouchEnabled = false;
	}

	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D col) {
		// Any object whose name contains "circle" qualifies, and the most recently entered one
		// replaces any earlier one.
		if (col.gameObject.name.Contains ("circle")) {
			lastColideObj = col.gameObject;
		}
	}

	void OnTriggerExit2D(Collider2D col) {
		if (col.gameObject == lastColideObj) {
			nullLastColide ();
		}
	}

	void OnTouchDown(Vector2 pos){
		// Shifts z by -1 from the local z, so the dragged circle sits at a different depth from
		// the resting ones.
		gameObject.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y,gameObject.transform.localPosition.z-1);
		// This is the slot the circle returns to, or hands to its swap partner: local x and y with
		// the starting z.
		posCurrentObj = new Vector3 (gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, startPos.z);
		GetComponent<AudioSource> ().Play ();
	}

	void OnTouchDrag(Vector2 pos){
		// Dragging is ignored while the controller has disabled every collider during a swap.
		if (GetComponent<Collider2D> ().enabled) {
			Vector3 currPos = Camera.main.ScreenToWorldPoint (pos);
			transform.position = new Vector3 (currPos.x, currPos.y, gameObject.transform.position.z);
		}
	}

	void OnTouchUp(){
		if (lastColideObj != null) {
			// Captures the partner's slot before its z is changed on the next line.
			Vector3 tempPos = lastColideObj.transform.localPosition;
			// Pushes the partner 0.5 along -z during the swap; the tween below ends it at
			// posCurrentObj, whose z is startPos.z.
			lastColideObj.transform.localPosition = new Vector3 (lastColideObj.transform.localPosition.x, lastColideObj.transform.localPosition.y, lastColideObj.transform.localPosition.z - 0.5f);
			TweenPosition.Begin (gameObject, 0.2f, tempPos);
			TweenPosition.Begin (lastColideObj, 0.2f, posCurrentObj);
			controller.chancheArrPos (gameObject, lastColideObj);

			// Clears the partner's reference as well, so nothing stale from this overlap remains
			// on its side.
			lastColideObj.GetComponent<CircleLevel065> ().lastColideObj = null;
			lastColideObj = null; 
		} else {
			// A zero-length tween snaps the circle back at once.
			TweenPosition.Begin (gameObject, 0.00f, posCurrentObj);
		}
		GetComponent<AudioSource> ().Play ();
	}
	void nullLastColide(){
		lastColideObj = null;
	}
}
