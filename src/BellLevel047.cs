/*
 * A touch plays the bell's sound, appends its value to the parent controller's text and fires the
 * "bell" animation.
 */
using UnityEngine;

public class BellLevel047 : MonoBehaviour {
    private Level024Controller levelController;
	public string value;

	void Start () {
        // The controller must sit on this object or a parent, or the touch handler fails.
        levelController = GetComponentInParent<Level024Controller>();
	}

    void Update() {

	}

    void OnTouchDown(Vector2 pos) {
        GetComponent<AudioSource>().Play();
        levelController.addText(value);
        gameObject.GetComponent<Animator>().SetTrigger("bell");
	}
}
