/*
 * A touch plays a sound and asks the level controller on "Items" to scale the ball.
 */
using UnityEngine;

public class BollScaleLevel058 : MonoBehaviour {
	private Level058Controller controller;
	void Start () {
		controller = GameObject.Find("Items").GetComponent<Level058Controller>();
	}
	
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos){
		GetComponent<AudioSource>().Play();
		controller.scaleBoll ();
	}

}
