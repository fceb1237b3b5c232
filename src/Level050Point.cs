/*
 * A button that shrinks while pressed and sends its value to the parent controller's code entry.
 */
using UnityEngine;

public class Level050Point : MonoBehaviour {
	public string value;
	private Level050Controller levelController;
	void Start () {
		// The controller is found on this object or a parent.
		levelController = GetComponentInParent<Level050Controller>();
	}
	
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos) {
		gameObject.transform.localScale = new Vector3(0.9f,0.9f,0.9f);
		levelController.addText (value);
		GetComponent<AudioSource>().Play();
	}

	void OnTouchUp(){
		gameObject.transform.localScale = new Vector3(1,1,1);
	}
}
