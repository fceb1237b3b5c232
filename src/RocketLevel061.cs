/*
 * The player's rocket. When it enters a trigger on an object named "plane", it plays a sound, sets
 * the plane burning, adds a star and disables its own collider, so one launch scores at most once;
 * FireLevel061 re-enables the collider on the next launch.
 */
using UnityEngine;

public class RocketLevel061 : MonoBehaviour {

	public GameObject firePlane;
	private Level061Controller controller;
	// Use this for initialization
	void Start () {
		controller = GameObject.Find ("Items").GetComponent<Level061Controller> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col){

		if (col.gameObject.name == "plane") {
			GetComponent<AudioSource> ().Play ();
			col.GetComponent<PlaneLevel061> ().Fire ();
			controller.starPlus ();
			gameObject.GetComponent<BoxCollider2D> ().enabled = false;
		}
	}


}
