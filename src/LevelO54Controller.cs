/*
 * A draggable fishing rod: it can be dragged within a box around its start, splashes when it
 * reaches the bottom, and if a hook and float are attached it can get a bite that catches a fish.
 */
using UnityEngine;

public class LevelO54Controller : MonoBehaviour {
	public GameObject kruk;
	public GameObject poplavok;
	public GameObject fish;
	public bool isTouch = true;
	public bool lockX;
	public bool lockY;

	public Vector2 dragAreaFrom;
	public Vector2 dragAreaTo;
	
	private Vector2 objectStartPos;
	
	private bool isLimited;
	
	private Vector3 touchDragStartPos;
	private Vector3 dragStartPos;

	private bool audioRedy;

	public AudioSource audioWoter;

	private Inventory inventory;

	private Vector3 poplavokStartLocalPos;
	private bool isKlev;
	void Awake(){
		// The drag box is measured from this position, taken before removePail moves the object
		// one unit to the right.
		objectStartPos = transform.position;
		inventory = GameObject.Find ("Inventory").GetComponent<Inventory> ();
		poplavokStartLocalPos = poplavok.transform.localPosition;
		removePail ();
	}

	void OnTouchDown(Vector2 pos) {
		if(!isTouch){
			return;
		}
		audioRedy = true;
		dragStartPos = gameObject.transform.position;
		// Storing the offset from the touch's world point keeps the grab point fixed under the
		// finger and the object's z unchanged.
		touchDragStartPos = dragStartPos - Camera.main.ScreenToWorldPoint(pos);
		// The area limit applies only if either bound is non-zero.
		isLimited = isLimit();
	}

	void OnTouchDrag(Vector2 pos) {
		if(!isTouch){
			return;
		}
		if(GetComponent<Collider2D>().enabled) {
			
			Vector3 tempPos = Camera.main.ScreenToWorldPoint(pos) + touchDragStartPos;
			
			if(isLimited) {
				if (!lockX){
					tempPos.x = Mathf.Clamp(tempPos.x, objectStartPos.x + dragAreaFrom.x, objectStartPos.x + dragAreaTo.x);
				}
				if (!lockY){
					tempPos.y = Mathf.Clamp(tempPos.y, objectStartPos.y + dragAreaFrom.y, objectStartPos.y + dragAreaTo.y);
				}
			}
			// A locked axis stays where the drag began.
			if (lockX) tempPos.x = dragStartPos.x;
			if (lockY) tempPos.y = dragStartPos.y;
			transform.position = tempPos;
			// The y reaches the lower bound exactly when clamped to it, so the splash plays once
			// per dip; moving away arms it again.
			if(tempPos.y==objectStartPos.y + dragAreaFrom.y){
				if(audioRedy){
					audioWoter.Play();
					audioRedy = false;
					if(poplavok.activeSelf&&kruk.activeSelf){
						// A bite is scheduled 2, 3 or 4 seconds later.
						Invoke ("klev",Random.Range (2,5));
					}
				}
			}else{
				audioRedy = true;
			}
		}
	}

	void OnTouchUp(){
		if(!isTouch){
			return;
		}

		TweenPosition.Begin (gameObject, 0.1f, dragStartPos );
	}

	private bool isLimit() {
		return dragAreaFrom != Vector2.zero || dragAreaTo != Vector2.zero;
	}

	public void showKruk(){
		kruk.SetActive (true);
		inventory.removeActiveEntity ();
	}

	public void showPoplavok(){
		poplavok.SetActive (true);
		inventory.removeActiveEntity ();
	}

	void klev(){
		// The integer range 5 to 14 divided by 10 gives 0.5 to 1.4 seconds.
		float time = Random.Range (5, 15)/10f;
		// The bite happens only if the rod's world y is still exactly -1.6; the float then sinks 2
		// units and comes back up after time.
		if(gameObject.transform.position.y==-1.6f){
			isKlev = true;
			TweenPosition.Begin (poplavok,time, new Vector3 (poplavok.transform.localPosition.x,poplavok.transform.localPosition.y-2,poplavok.transform.localPosition.z));
			audioWoter.Play();

			Invoke ("poplavokToStartPos", time);
		}
	}

	void poplavokToStartPos(){
		TweenPosition.Begin (poplavok, 0.3f, poplavokStartLocalPos);
		isKlev = false;
	}

	public void removePail(){
		TweenPosition.Begin (gameObject, 0.5f, new Vector3 (gameObject.transform.position.x+1,gameObject.transform.position.y,gameObject.transform.position.z));
	}

	void Update(){
		// If the local y leaves -1.6 during a bite, the fish is shown and the hook is hidden.
		if(isKlev){
			if(gameObject.transform.localPosition.y!=-1.6f){
				fish.SetActive(true);
				kruk.SetActive(false);
			}
		}
	}

}
