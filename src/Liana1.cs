/*
 * A vine the player rotates by dragging sideways; each drag event turns it about z by the
 * pointer's x change divided by five. When the rotation passes a threshold, the vine disables its
 * collider, which stops further turning and marks it done for Level062Controller.CheckFinish.
 */
using UnityEngine;

public class Liana1 : MonoBehaviour {

	Vector3 touchDragStartPos;
	public float angle1=50.0f;
	public float angle2=-30.0f;
	private Vector3 oldPosition;
	private Level062Controller controller;

	void Start () {
		controller = GameObject.Find ("Items").GetComponent<Level062Controller> ();
	}

	// Update is called once per frame
	void Update () {

	}


	void OnTouchDown(Vector2 pos){
		touchDragStartPos = gameObject.transform.position - Camera.main.ScreenToWorldPoint (pos);
		// The screen position is stored with z 0, so it can be compared with later drag positions.
		oldPosition = pos;
	}

	void OnTouchDrag(Vector2 pos){
		if (GetComponent<Collider2D> ().enabled) {
			if (!oldPosition.Equals (pos)) {
				// Example: a 50-pixel move to the right rotates the vine by +10 degrees.
				gameObject.transform.Rotate (new Vector3 (0, 0, ((pos.x - oldPosition.x) / 5.0f)));
				oldPosition = pos;
				// This is the quaternion's z component times 100, not degrees; z = sin(θ/2), so 50
				// is about 60°, 90 about 128° and -30 about -35°.
				float angle=gameObject.transform.rotation.z*100;
				// && binds tighter than ||, so the test reads (angle1 ≤ angle ≤ 90) or angle ≤
				// angle2.
				if(angle>=angle1 && angle <=90.0f || angle<=angle2){
					gameObject.GetComponent<BoxCollider2D> ().enabled = false;
					controller.CheckFinish ();
					GetComponent<AudioSource> ().Play ();
				}
			} 
		}
	}

	void OnTouchUp(){

	}
}
