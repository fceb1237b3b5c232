/*
 * While pressed, this button shrinks to 0.85 and slides stoun1 0.5 units left. On release it
 * restores its scale, tweens stoun1 back to its recorded start and plays its sound for 0.5 s.
 */
using UnityEngine;

public class ButtonLevel084 : MonoBehaviour {

	public GameObject stoun1;
	private Vector3 startPos;
	void Start () 
	{
		startPos = stoun1.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown (Vector2 pos) {
		gameObject.transform.localScale = new Vector3 (0.85f, 0.85f, 0.85f);
		// The offset is measured from stoun1's current position, which may still be partway
		// through an earlier return tween.
		TweenPosition.Begin (stoun1, 0.5f, new Vector3 (stoun1.transform.position.x - 0.5f, stoun1.transform.position.y, stoun1.transform.position.z));
		GetComponent<AudioSource> ().Play ();
	}

	void OnTouchDrag (Vector2 pos) {
	}

	void OnTouchUp() {
		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
		TweenPosition.Begin (stoun1, 0.5f, startPos);
		GetComponent<AudioSource> ().Stop ();
		// Stopping first makes Play restart the clip from its beginning.
		GetComponent<AudioSource> ().Play ();
		Invoke ("stopAudio",0.5f);
	}

	void stopAudio ()
	{
		GetComponent<AudioSource> ().Stop ();
	}
}
