/*
 * While step is 2 and this object overlaps the object named "round", it fades sword in a little
 * each physics step. Full alpha sets step 3 and makes this entity pickable. Until then, releasing
 * it tweens it back to its start height.
 */
using UnityEngine;

public class Lever075 : MonoBehaviour {

	private LevelController075 controller;
	public GameObject sword;
	private SpriteRenderer sprSword;
	private Vector3 startPos;
	void Start () {
		startPos = gameObject.transform.position;
		controller = GameObject.Find("Items").GetComponent<LevelController075>();
		sprSword = sword.GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void OnTriggerStay2D(Collider2D coll) {
		if (controller.step == 2) {
			if (coll.gameObject.name == "round") {
				// Each call adds 0.005 alpha, so going from 0 to 1 takes 200 overlapping physics
				// steps. The RGB values are always forced to white.
				sprSword.color = new Color(1f, 1f, 1f, sprSword.color.a + 0.005f);
				if (!sword.GetComponent<AudioSource> ().isPlaying) {
		            sword.GetComponent<AudioSource>().Play();
					
		        }
				if (sprSword.color.a >= 1f) {
					controller.step = 3;
					gameObject.GetComponent<Entity> ().clickToPickUpTurnOn ();
				}
			}
		}
	}

	void OnTriggerExit2D(Collider2D other) 
	{
		if (other.gameObject.name == "round") {
			sword.GetComponent<AudioSource>().Stop();
		}

	}

	void OnTouchDown(Vector2 pos) {
	}

	void OnTouchUp() {
		// Once step reaches 3 the lever stays where it was released.
		if (controller.step < 3) {			
			TweenPosition.Begin (gameObject, 0.2f, new Vector3 (gameObject.transform.position.x, startPos.y, startPos.z));
			gameObject.GetComponent<AudioSource> ().Play ();
		}

	}
}
