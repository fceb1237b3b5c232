/*
 * Lets the player drag a stone and drop it on one of three stacks, choosing the stack from the
 * stone's x position. The drop is handed to the Level019Controller on the object named Items.
 */
using UnityEngine;

public class StounLevel019 : MonoBehaviour {

	public int size ;
	
	public Vector2 dragAreaFrom;
	public Vector2 dragAreaTo;
	
	private Vector2 objectStartPos;
	private Vector3 touchDragStartPos;

	public Vector3 dragStartPos;

	public bool isTouch = true;

	Level019Controller controller;

	void Start(){

		controller = GameObject.Find("Items").GetComponent<Level019Controller>();
		
	}

	void Awake() {
		objectStartPos = transform.position;
		
	}
	
	void OnTouchDown(Vector2 pos) {

		if(!isTouch) return ;

		controller.deactivateAll(gameObject);

		dragStartPos = gameObject.transform.position;
		// Offset from the touch point to the stone in world space, so that dragging keeps the same
		// grab point under the touch.
		touchDragStartPos = dragStartPos - Camera.main.ScreenToWorldPoint(pos);
	}
	
	void OnTouchDrag(Vector2 pos) {

		if(!isTouch) return ;

		if(GetComponent<Collider2D>().enabled) {
			Vector3 v = Camera.main.ScreenToWorldPoint(pos) + touchDragStartPos;
			transform.position = v;

		}
	}

	void OnTouchUp(){

		if(!isTouch) return;

		// The ranges do not overlap: x below -1 goes to stack 1, -1 up to 0.7 goes to stack 2, and
		// 0.7 or more goes to stack 3.
		if(gameObject.transform.position.x<-1)
			controller.addGameObjInPosition(gameObject,1);

		if(gameObject.transform.position.x>=-1 ){
			if(gameObject.transform.position.x <0.7){
				controller.addGameObjInPosition(gameObject,2);
			}
		}

		if(gameObject.transform.position.x >=0.7)
			controller.addGameObjInPosition(gameObject,3);
	}
}
