/*
 * A rotating ring that carries the overlapping cells with it when touched, then checks whether the
 * puzzle is solved.
 */
using UnityEngine;

public class RoundLevel052 : MonoBehaviour {
	public GameObject[] arrCell;
	/// <summary>
	/// Each flag tracks whether the cell at index 0, 1 or 2 of arrCell overlaps this trigger.
	/// </summary>
	bool colide1;
	bool colide2;
	bool colide3;
	BoxCollider2D[] arrCentr;
	Level052Controller controller;
	void Start () {
		// Objects named "center1" to "center4" must exist with a BoxCollider2D, or the lookup
		// fails.
		arrCentr = new BoxCollider2D[4];
		arrCentr [0] = GameObject.Find ("center1").GetComponent<BoxCollider2D> ();
		arrCentr [1] = GameObject.Find ("center2").GetComponent<BoxCollider2D> ();
		arrCentr [2] = GameObject.Find ("center3").GetComponent<BoxCollider2D> ();
		arrCentr [3] = GameObject.Find ("center4").GetComponent<BoxCollider2D> ();

		controller = GameObject.Find ("Items").GetComponent<Level052Controller>();

		colide1 = false;
		colide2 = false;
		colide3 = false;


	}
	
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos){
		// Disabling the four centre colliders first stops further input and trigger changes while
		// the ring turns.
		disableBox2D();
		if (colide1) {
			// Parenting the overlapping cells to the ring makes them follow its rotate animation.
			arrCell [0].transform.parent = gameObject.transform;
		}
		if (colide2) {
			arrCell [1].transform.parent = gameObject.transform;
		}
		if (colide3) {
			arrCell [2].transform.parent = gameObject.transform;
		}
		controller.GetComponent<AudioSource> ().Play ();
		gameObject.GetComponent<Animator>().SetTrigger("rotate");
		// After 1.2 seconds the colliders come back unless the puzzle is solved, and the birds'
		// rotation is reset.
		Invoke ("activateBox2D",1.2f);
		Invoke ("resetBird",1.2f);
	}

	void resetBird(){
		controller.resetBird ();
	}

	void OnTriggerEnter2D(Collider2D col) {
		// Matching is by name, so any object with the same name as a cell sets the flag too.
		if(col.gameObject.name == arrCell[0].name){
			colide1 = true;
		}
		if(col.gameObject.name == arrCell[1].name){
			colide2 = true;
		}
		if(col.gameObject.name == arrCell[2].name){
			colide3 = true;
		}
	}

	void OnTriggerExit2D(Collider2D other) {
		if(other.gameObject.name == arrCell[0].name){
			colide1 = false;
		}
		if(other.gameObject.name == arrCell[1].name){
			colide2 = false;
		}
		if(other.gameObject.name == arrCell[2].name){
			colide3 = false;
		}
	}
	void disableBox2D(){
		for (int i = 0; i < arrCentr.Length; i++) {
			arrCentr[i].enabled = false;
		} 
	}

	void activateBox2D(){
		// checkFinish runs here and, when the order is right, opens the exit itself; the colliders
		// then stay off.
		if(!controller.checkFinish ()){
			for (int i = 0; i < arrCentr.Length; i++) {
				arrCentr[i].enabled = true;
			} 
		}
	}
}
