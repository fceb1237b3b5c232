/*
 * Magic-square check for nine CircleLevel065 pieces, with arrObj read as a 3x3 grid in row order.
 * When one circle is dropped on another, chancheArrPos swaps their entries and disables all
 * colliders. Half a second later, checkFinish re-enables them, and if every row, column and both
 * diagonals sum to 15, it plays the "hide" animation and opens the exit.
 */
using UnityEngine;

public class Level065Controller : MonoBehaviour {

	public CircleLevel065[] arrObj;
	/// <summary>
	/// arrObj must hold exactly nine entries: this array has nine slots, and checkFinish reads
	/// indices 0-8.
	/// </summary>
	private CircleCollider2D[] arrColider;
	// Use this for initialization
	void Start () {
		arrColider = new CircleCollider2D[9];
		for (int i = 0; i < arrObj.Length; i++) {
			// Colliders keep their Start order after swaps; since all of them are toggled
			// together, their order does not matter.
			arrColider [i] = arrObj [i].GetComponent<CircleCollider2D> ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void checkFinish(){
		activateColider ();
		// Example: rows 2 7 6 / 9 5 1 / 4 3 8 give 15 on every row, column and diagonal.
		if ((arrObj [0].number + arrObj [1].number + arrObj [2].number == 15) && (arrObj [3].number + arrObj [4].number + arrObj [5].number == 15) && (arrObj [6].number + arrObj [7].number + arrObj [8].number == 15) && (arrObj [0].number + arrObj [3].number + arrObj [6].number == 15) && (arrObj [1].number + arrObj [4].number + arrObj [7].number == 15) && (arrObj [2].number + arrObj [5].number + arrObj [8].number == 15) && (arrObj [0].number + arrObj [4].number + arrObj [8].number == 15) && (arrObj [2].number + arrObj [4].number + arrObj [6].number == 15)) {
			gameObject.GetComponent<Animator>().SetTrigger("hide");
			GameObject.Find ("Exit").GetComponent<Exit> ().open ();
		}
	}

	public void chancheArrPos(GameObject obj1,GameObject obj2){
		deactivateColider ();
		for (int i = 0; i < arrObj.Length; i++) {
			// Entries are compared by GameObject identity, and each matched slot takes the other
			// piece's component.
			if (arrObj [i].gameObject.Equals (obj1)) {
				arrObj [i] = obj2.GetComponent<CircleLevel065> ();
			} else if (arrObj [i].gameObject.Equals (obj2)) {
				arrObj [i] = obj1.GetComponent<CircleLevel065> ();
			}
			// The 0.5 s delay lets the 0.2 s swap tweens finish before the colliders return and
			// the sums are tested.
			Invoke ("checkFinish", 0.5f);
		}
	}

	public void deactivateColider(){
		for (int i = 0; i < arrObj.Length; i++) {
			// Disabled colliders also stop CircleLevel065 from dragging, since it checks its
			// collider first.
			arrColider [i].enabled = false;
		}

	}

	public void activateColider(){
		for (int i = 0; i < arrObj.Length; i++) {
			arrColider [i].enabled = true;
		}
	}
}
