/*
 * Reads swipe gestures as a combination lock. A touch stores its start point, and the first drag
 * far enough from it adds one letter: l, r, d or t for straight moves, and w, z, x or y for
 * diagonals. Each correct symbol plays a sound and lights the next arrPoint dot, while a wrong one
 * clears the entry and the dots and plays the error sound. The full password opens the exit and
 * fires "hide".
 */
using UnityEngine;

public class Level031Controller : MonoBehaviour {
	private int step;
	public string password;
	public AudioSource errorAudio;
	private string value;
	Vector2 dragStartPosition;
	public GameObject[] arrPoint;
	/// <summary>
	/// This is the minimum drag distance along the main axis. The other axis must stay under half
	/// of it for a move to count as straight.
	/// </summary>
	public float dragLench = 40;
	private  bool checkInput = true;
	// Use this for initialization
	void Start () {
		value = string.Empty;
		resetPoint ();
	}

	void OnTouchDown(Vector2 pos)
	{
		dragStartPosition = pos;
		// Re-arms input so each touch can add at most one symbol.
		checkInput = true;
	}

	void OnTouchDrag(Vector2 pos)
	{
		if (checkInput) {
			// Example with dragLench 40: a move 50 left and 10 down gives "l", because 50 > 40 and
			// 10 < 20.
			if (dragStartPosition.x - pos.x > dragLench && Mathf.Abs(dragStartPosition.y - pos.y) < dragLench/2) {
				Debug.Log ("left");
				addText("l");
				// Clearing checkInput ignores the rest of this drag until the next touch down.
				checkInput = false;
			} 
			else if (dragStartPosition.x - pos.x < -dragLench && Mathf.Abs(dragStartPosition.y - pos.y) < dragLench/2) {
				Debug.Log ("right");
				addText("r");
				checkInput = false;
			}
			else if ( dragStartPosition.y - pos.y > dragLench && Mathf.Abs(dragStartPosition.x - pos.x) < dragLench/2) {
				Debug.Log ("down");
				addText("d");
				checkInput = false;
			} 
			else if ( dragStartPosition.y - pos.y < -dragLench && Mathf.Abs(dragStartPosition.x - pos.x) < dragLench/2) {
				Debug.Log ("top");
				addText("t");
				checkInput = false;
			}else if (dragStartPosition.x - pos.x >= dragLench && dragStartPosition.y - pos.y > dragLench/2) {
				Debug.Log ("left_down");
				addText("w");
				checkInput = false;
			} else if(dragStartPosition.x - pos.x >= dragLench && dragStartPosition.y - pos.y < -dragLench/2) {
				Debug.Log ("left_top");
				addText("z");
				checkInput = false;
			}else if(dragStartPosition.x - pos.x <= -dragLench && dragStartPosition.y - pos.y > dragLench/2) {
				Debug.Log ("right_down");
				addText("x");
				checkInput = false;
			}else if(dragStartPosition.x - pos.x <= -dragLench && dragStartPosition.y - pos.y < -dragLench/2) {
				Debug.Log ("right_top");
				addText("y");
				checkInput = false;
			}
		}

	}

	void OnTouchUp(Vector2 pos)
	{
		
	}
	// Update is called once per frame
	void Update () {
	}
	
	public void addText(string s)
	{
		value += s;
		checkPassword ();
		Debug.Log (value);
	}
	
	private void checkPassword()
	{
		// Each symbol that still matches the start of password adds one lit dot, so the dots count
		// correct symbols so far.
		if (value.Length < password.Length) {
			if (!value.Equals (password.Substring (0, value.Length))) {
				reset ();
			}else {
				GetComponent<AudioSource>().Play ();
				showPoint();
			}
		} else if (value.Length == password.Length)
		{
			// This sound plays on any full-length entry. A wrong one then also plays the error
			// sound through reset.
			GetComponent<AudioSource>().Play ();
			if(value.Equals(password)){
				showPoint();
				finish();
			}else {
				reset ();
			}
		}
	}
	
	private void showPoint()
	{
		// Only the first inactive dot is turned on, which fills the dots in array order.
		for (int i = 0; i < arrPoint.Length; i++) {
			if(!arrPoint[i].activeSelf){
				arrPoint[i].SetActive(true);
				break;
			}
		}
	}

	private void resetPoint()
	{
		for (int i = 0; i < arrPoint.Length; i++) {
			arrPoint[i].SetActive(false);
		}
	}
	
	private void reset()
	{
		value = string.Empty;
		errorAudio.Play ();
		resetPoint ();
	}
	
	private void finish()
	{
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		gameObject.GetComponent<Animator> ().SetTrigger ("hide");
	}
}
