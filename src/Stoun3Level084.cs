/*
 * Loops its sound while dragged but never moves itself. On release it tweens back to its recorded
 * start over 0.5 s, restarting the sound and stopping it after 0.5 s.
 */
using UnityEngine;

public class Stoun3Level084 : MonoBehaviour {
	
	private Vector3 startPos;
	void Start () 
	{
		startPos = gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTouchDown (Vector2 pos) {
	}
	
	void OnTouchDrag (Vector2 pos) {
		if (!GetComponent<AudioSource> ().isPlaying) {
			GetComponent<AudioSource> ().Play ();
		}

	}
	
	void OnTouchUp() {
		// Stopping before Play restarts the clip from its beginning.
		GetComponent<AudioSource> ().Stop ();
		TweenPosition.Begin (gameObject, 0.5f, startPos);
		GetComponent<AudioSource> ().Play ();
		Invoke ("stopAudio",0.5f);
	}
	
	void stopAudio ()
	{
		GetComponent<AudioSource> ().Stop ();
	}
}
