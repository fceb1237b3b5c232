/*
 * A touch at step 2 plays this object's sound and moves the level 78 controller to step 3, which
 * showFire requires.
 */
using UnityEngine;

public class GorelkaLevel078 : MonoBehaviour {

	private Level078Controller controller;
	// Use this for initialization
	void Start () {
		controller = GameObject.Find ("Items").GetComponent<Level078Controller> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos) {
		if (controller.step == 2) {
			this.GetComponent<AudioSource> ().Play ();
			controller.step = 3;
		}
	}
}
