/*
 * Plays sounds while the desk is pressed and dragged, then springs it back to where it stood at
 * start.
 */
using UnityEngine;

public class DeskLevel057 : MonoBehaviour {
	private Vector3 startPos;
	public AudioSource dragAudio;
	void Start () {
		startPos = gameObject.transform.position;
	}
	
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos){
		GetComponent<AudioSource>().Play();
	}
	
	void OnTouchDrag(Vector2 pos){
		// Starts the drag sound only when it is not already playing, so it keeps looping through
		// the drag instead of restarting.
		if(!dragAudio.isPlaying){
			dragAudio.Play();
		}
	}


	void OnTouchUp(){
		dragAudio.Stop();
		TweenPosition.Begin (gameObject, 0.2f,startPos);
	}
}
