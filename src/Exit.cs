/*
 * Opens the exit when told to, either at once or after a delay through Invoke. Opening fires the
 * open trigger and the sound. A touch on the open exit then loads the next level.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	private bool isOpen;

	public void open () {
		isOpen = true;
		GetComponent<Animator> ().SetTrigger ("open");
		GetComponent<AudioSource> ().Play ();
	}

	public void openDelayed (float time) {
		Invoke ("open", time);
	}

	public void openDelayed_05 () {
		openDelayed (0.5f);
	}

	public void openDelayed_1 () {
		openDelayed (1f);
	}

	public void openDelayed_2 () {
		openDelayed (2f);
	}

	void OnTouchDown (Vector2 pos) {
		if (isOpen) {
			Application.LoadLevel (Application.loadedLevel + 1);
		}
	}
}
