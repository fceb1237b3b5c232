/*
 * Fire button for the tank. A touch launches the rocket from just above the tank up to y 6 and
 * briefly pulses the gun, but only while the rocket sits above y 5, which holds once a previous
 * launch has finished. Releasing the button restores its scale.
 */
using UnityEngine;

public class FireLevel061 : MonoBehaviour {

	
	public GameObject rocket;
	public GameObject tank;
	public GameObject gun;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos){
		if (rocket.transform.position.y > 5) {
			// Shrinks the button to 0.9 as pressed feedback; OnTouchUp restores it.
			gameObject.transform.localScale = new Vector3 (0.9f, 0.9f, 0.9f);
			// Re-enabled here because RocketLevel061 turns the collider off after a hit.
			rocket.GetComponent<BoxCollider2D> ().enabled = true;
			rocket.transform.position = new Vector3 (tank.transform.position.x-0.05f, tank.transform.position.y + 0.8f, rocket.transform.position.z);
			TweenPosition.Begin (rocket, 2.0f, new Vector3 (rocket.transform.position.x, 6, rocket.transform.position.z));

			TweenScale.Begin (gun,0.1f,new Vector3(1.3f,1.3f,1));
			// The gun grows to 1.3 over 0.1 s, and gunToStart, called after the same 0.1 s,
			// returns it to 1.
			Invoke ("gunToStart",0.1f);
			GetComponent<AudioSource> ().Play ();
		}
	}

	void gunToStart(){
		TweenScale.Begin (gun,0.1f,new Vector3(1f,1f,1));
	}

	void OnTouchDrag(Vector2 pos){
		
	}

	void OnTouchUp(){
		gameObject.transform.localScale = new Vector3 (1, 1, 1);
	}
}
