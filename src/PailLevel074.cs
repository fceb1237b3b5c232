/*
 * Lets the player drag this object by touch, keeping the grab offset. On release it tweens to one
 * of two heights, chosen by its x position, and plays its own sound. Touching an object named
 * "weel" switches the woter object on. Other scripts read that with isWoterActiveSelf and clear it
 * with removeWoter. The rope and colider2 stay hidden and disabled until showRope is called.
 */
using UnityEngine;

public class PailLevel074 : MonoBehaviour {

	public BoxCollider2D colider1;
	public BoxCollider2D colider2;
	public GameObject rope;

	public GameObject woter;
	/// <summary>
	/// Set once in Start; every release tween keeps the current x and takes its y and z from here.
	/// </summary>
	private Vector3 startPos;
	private Vector3 touchDragStartPos;

	public AudioSource audioWoter;


	void Start () {
		startPos = transform.position;
		rope.SetActive (false);
		colider2.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown (Vector2 pos) {
		// Offset from the touch point to the object, so dragging keeps the object where it was
		// grabbed instead of snapping its origin under the finger.
		touchDragStartPos = gameObject.transform.position - Camera.main.ScreenToWorldPoint (pos);
	}


	void OnTouchDrag (Vector2 pos) {
		Vector3 p = Camera.main.ScreenToWorldPoint (pos) + touchDragStartPos;
		transform.position = p;
	}

	void OnTouchUp () {
		// Left of x = -1.8 the object settles 3 units below its start height; otherwise it returns
		// to start height. Example: start y 1, released at x -2, ends at y -2.
		if (gameObject.transform.position.x > -1.8f) {
			TweenPosition.Begin (gameObject, 0.2f, new Vector3 (gameObject.transform.position.x, startPos.y, startPos.z));
			// The 0.2 s delay equals the tween length, so the sound plays when the movement ends.
			Invoke("audioPlay", 0.2f);
		}
		else {
			TweenPosition.Begin (gameObject, 0.2f, new Vector3 (gameObject.transform.position.x, startPos.y - 3f, startPos.z));
			Invoke("audioPlay", 0.2f);
		}
	}

	public void audioPlay ()
	{
		this.GetComponent<AudioSource> ().Play ();
	}

	void OnTriggerEnter2D(Collider2D col) 
	{
		if (col.gameObject.name == "weel") {
			addWoter ();	
		}
	}

	public void showRope ()
	{
		rope.SetActive (true);
		colider2.enabled = true;
	}

	public void addWoter ()
	{
		audioWoter.Play ();
		woter.SetActive (true);
	}

	public void removeWoter ()
	{
		audioWoter.Play ();
		woter.SetActive (false);
	}


	public bool isWoterActiveSelf ()
	{
		if (woter.activeSelf) {
			return true;
		}
		return false;
	}
}
