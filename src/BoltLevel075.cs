/*
 * Each drag event spins this object 5 degrees and shrinks it by 0.001 while its sound loops.
 */
using UnityEngine;

public class BoltLevel075 : MonoBehaviour {

	private bool finish;

	private LevelController075 controller;
	public float currentScale = 1;
	void Start () {
		finish = false;
		controller =  GameObject.Find("Items").GetComponent<LevelController075>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDrag (Vector2 pos) {
		// From scale 1, about 300 drag events pass before 0.7 is reached. Past that, the sound
		// stops and rotateRound is called only once, guarded by finish.
		if (currentScale > 0.7f) {
			if (!GetComponent<AudioSource> ().isPlaying) {
				GetComponent<AudioSource> ().Play ();
			}
			currentScale -= 0.001f;
			gameObject.transform.Rotate (new Vector3 (0f, 0f, 5f));
			gameObject.transform.localScale = new Vector3(currentScale, currentScale, currentScale);
		} else {
			GetComponent<AudioSource> ().Stop ();
			if (!finish) {
				finish = true;
				controller.rotateRound();
			}
		}
	}


}
