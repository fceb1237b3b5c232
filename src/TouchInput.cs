using System.Collections.Generic;
using UnityEngine;

// On the camera: hands the touch on to the nearest enabled collider under it, as OnTouchDown, then
// OnTouchDrag to that same object while the touch moves, and OnTouchUp when it is let go. The first
// finger comes as the mouse; each other finger (e.g. the fire button pressed while the pistol is
// held) is handed on likewise to its own object.
public class TouchInput : MonoBehaviour {
	private GameObject touchedObject;
	private Vector2 lastPos;
	private Dictionary<int, GameObject> fingerObjects = new Dictionary<int, GameObject> ();

	void Update () {
		Vector2 pos = Input.mousePosition;
		if (Input.GetMouseButtonDown (0)) {
			touchedObject = touchDown (pos);
		} else if (Input.GetMouseButton (0)) {
			if (touchedObject != null && pos != lastPos) {
				touchedObject.SendMessage ("OnTouchDrag", pos, SendMessageOptions.DontRequireReceiver);
			}
		} else if (Input.GetMouseButtonUp (0) && touchedObject != null) {
			touchedObject.SendMessage ("OnTouchUp", pos, SendMessageOptions.DontRequireReceiver);
			touchedObject = null;
		}
		lastPos = pos;
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch (i);
			GameObject touched;
			if (touch.fingerId != 0 && touch.phase == TouchPhase.Began) {
				fingerObjects[touch.fingerId] = touchDown (touch.position);
			} else if (fingerObjects.TryGetValue (touch.fingerId, out touched) && touched != null) {
				if (touch.phase == TouchPhase.Moved) {
					touched.SendMessage ("OnTouchDrag", touch.position, SendMessageOptions.DontRequireReceiver);
				} else if (touch.phase == TouchPhase.Ended) {
					touched.SendMessage ("OnTouchUp", touch.position, SendMessageOptions.DontRequireReceiver);
					fingerObjects.Remove (touch.fingerId);
				}
			}
		}
	}

	// OnTouchDown to the nearest enabled collider under the touch; its object, or null.
	GameObject touchDown (Vector2 pos) {
		Collider2D[] colliders = Physics2D.OverlapPointAll (Camera.main.ScreenToWorldPoint (pos));
		if (colliders.Length == 0) {
			return null;
		}
		colliders[0].gameObject.SendMessage ("OnTouchDown", pos, SendMessageOptions.DontRequireReceiver);
		return colliders[0].gameObject;
	}
}
