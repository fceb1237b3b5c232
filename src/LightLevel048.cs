/*
 * On release, the light falls back to its start height and plays a sound when it lands, if
 * gravitation is on.
 */
using UnityEngine;

public class LightLevel048 : MonoBehaviour {
	private Vector3 startPos;
	public bool gravitation = true;
	void Start () {
		startPos = gameObject.transform.position;
	}
	
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos){
		
	}

	void OnTouchUp(){
		if(gravitation){
			// The current x is kept, so only the height and depth are reset.
			TweenPosition.Begin(gameObject,0.2f,new Vector3 (gameObject.transform.position.x,startPos.y,startPos.z));
			// The 0.2 second delay equals the tween time, so the sound plays on landing.
			Invoke ("audioPlay",0.2f);
		}
	}

	void audioPlay(){
		GetComponent<AudioSource> ().Play ();
	}
}
