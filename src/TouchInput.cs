using UnityEngine;

// On the camera: hands the touch on to the nearest enabled collider under it, as OnTouchDown, then
// OnTouchDrag to that same object while the touch moves, and OnTouchUp when it is let go.
public class TouchInput : MonoBehaviour {
	private GameObject touchedObject;
	private Vector2 lastPos;

	void Update () {
		Vector2 pos = Input.mousePosition;
		if (Input.GetMouseButtonDown (0)) {
			Collider2D[] colliders = Physics2D.OverlapPointAll (Camera.main.ScreenToWorldPoint (pos));
			if (colliders.Length > 0) {
				touchedObject = colliders[0].gameObject;
				touchedObject.SendMessage ("OnTouchDown", pos, SendMessageOptions.DontRequireReceiver);
			}
		} else if (Input.GetMouseButton (0)) {
			if (touchedObject != null && pos != lastPos) {
				touchedObject.SendMessage ("OnTouchDrag", pos, SendMessageOptions.DontRequireReceiver);
			}
		} else if (Input.GetMouseButtonUp (0) && touchedObject != null) {
			touchedObject.SendMessage ("OnTouchUp", pos, SendMessageOptions.DontRequireReceiver);
			touchedObject = null;
		}
		lastPos = pos;
	}
}
