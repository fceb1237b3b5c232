using System.Collections.Generic;
using UnityEngine;

// On the camera: hands each touch on to the nearest enabled collider under it, as OnTouchDown, then
// OnTouchDrag to that same object while the touch moves, and OnTouchUp when it is let go.
public class TouchInput : MonoBehaviour {
	private Dictionary<int, GameObject> touchedObjects = new Dictionary<int, GameObject> ();

	void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch (i);
			GameObject touched;
			if (touch.phase == TouchPhase.Began) {
				Collider2D[] colliders = Physics2D.OverlapPointAll (Camera.main.ScreenToWorldPoint (touch.position));
				if (colliders.Length > 0) {
					touchedObjects[touch.fingerId] = colliders[0].gameObject;
					colliders[0].gameObject.SendMessage ("OnTouchDown", touch.position, SendMessageOptions.DontRequireReceiver);
				}
			} else if (touchedObjects.TryGetValue (touch.fingerId, out touched)) {
				if (touch.phase == TouchPhase.Moved) {
					touched.SendMessage ("OnTouchDrag", touch.position, SendMessageOptions.DontRequireReceiver);
				} else if (touch.phase == TouchPhase.Ended) {
					touchedObjects.Remove (touch.fingerId);
					touched.SendMessage ("OnTouchUp", touch.position, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
