using UnityEngine;

// Lets the player drag this object: it follows the touch, keeping the grab offset, held inside the
// drag area (from and to, counted from where it starts) when one is set; lockX and lockY hold an axis.
public class DragObject : MonoBehaviour {

	public bool lockX;
	public bool lockY;

	public Vector2 dragAreaFrom;
	public Vector2 dragAreaTo;

	private Vector2 objectStartPos;
	private bool isLimited;

	private Vector3 touchDragStartPos;
	private Vector3 dragStartPos;

	void Awake () {
		objectStartPos = transform.position;
	}

	void OnTouchDown (Vector2 pos) {
		dragStartPos = gameObject.transform.position;
		touchDragStartPos = dragStartPos - Camera.main.ScreenToWorldPoint (pos);
		isLimited = dragAreaFrom != Vector2.zero || dragAreaTo != Vector2.zero;
	}

	void OnTouchDrag (Vector2 pos) {
		if (GetComponent<Collider2D> ().enabled) {
			Vector3 p = Camera.main.ScreenToWorldPoint (pos) + touchDragStartPos;
			if (isLimited) {
				if (!lockX) {
					p.x = Mathf.Clamp (p.x, objectStartPos.x + dragAreaFrom.x, objectStartPos.x + dragAreaTo.x);
				}
				if (!lockY) {
					p.y = Mathf.Clamp (p.y, objectStartPos.y + dragAreaFrom.y, objectStartPos.y + dragAreaTo.y);
				}
			}
			if (lockX) {
				p.x = dragStartPos.x;
			}
			if (lockY) {
				p.y = dragStartPos.y;
			}
			transform.position = p;
		}
	}
}
