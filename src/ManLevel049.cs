/*
 * Plays a moving sound while the man is dragged, and locks him once he passes 2 units from the
 * centre.
 */
using UnityEngine;

public class ManLevel049 : MonoBehaviour {
	public AudioSource movingAudio;

	void Start () {
	
	}
		

	void Update () {
		// Past this distance the collider is turned off, so he can't be dragged any more; the
		// brush controller treats 2 or more as within reach.
		if(Mathf.Abs(gameObject.transform.position.x)>2){
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
			movingAudio.Stop ();
		}
	}
	void OnTouchDown(Vector2 pos) {

	}
	
	void OnTouchDrag(Vector2 pos) {
		if(!movingAudio.isPlaying){
			movingAudio.Play();
		}
	}
	void OnTouchUp(){
		movingAudio.Stop ();
	}
}
