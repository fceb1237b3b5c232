/*
 * Runs a pawn-swap puzzle on a row of seven cells. Type 1 pawns move right and type 2 pawns move
 * left, either one step into an empty cell or a jump of two into an empty cell over an occupied
 * one. arrPown mirrors the board, and each PawnLevel063 keeps its own currentPos; goPown updates
 * both, animates a hop, and 0.2 s later goToPosition lands the pawn on its cell. One second after
 * every tap, checkFinish tests the pawns' x positions.
 */
using UnityEngine;

public class Level063Controller : MonoBehaviour {

	// Use this for initialization

	public GameObject[] arrCell;
	/// <summary>
	/// checkFinish expects indices 0-2 to end at x &gt; 0.2 and indices 3-5 to end at x &lt; -0.2.
	/// </summary>
	public GameObject[] arrPawn;

	/// <summary>
	/// The starting board holds type 1 pawns on cells 0-2, a gap at cell 3, and type 2 pawns on
	/// cells 4-6; indices match arrCell.
	/// </summary>
	private int[] arrPown = { 1, 1, 1, 0, 2, 2, 2 };
	// 0- empty, 1-tipe1, 2 - tipe2
	private Vector3 targetPosition;
	private GameObject currentGameObj;

	void Start () {
		 
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void goPown(PawnLevel063 pawn){
		// Plays on every tap, including taps where no move is possible.
		arrPawn[0].GetComponent<AudioSource>().Play();
		// A type 1 pawn on cell 6 has nowhere to go.
		if (pawn.pownTipe == 1 && pawn.currentPos < 6) {
			if (arrPown [pawn.currentPos + 1] == 0) {
				arrPown [pawn.currentPos] = 0;
				arrPown [pawn.currentPos + 1] = 1;
				pawn.currentPos++;
				// Moves the pawn 1 along -z so it sits apart in depth during the hop.
				pawn.gameObject.transform.position = new Vector3 (pawn.gameObject.transform.position.x, pawn.gameObject.transform.position.y, pawn.gameObject.transform.position.z-1);
				// The landing takes x from the target cell and y and z from the pawn's start,
				// which also undoes the z shift.
				targetPosition = new Vector3 (arrCell [pawn.currentPos].transform.position.x, pawn.startPos.y, pawn.startPos.z);
				currentGameObj = pawn.gameObject;
				// The hop goes 0.2 right and 1 up over 0.2 s, tilted 20 degrees.
				TweenPosition.Begin (currentGameObj, 0.2f, new Vector3 (currentGameObj.transform.position.x + 0.2f, currentGameObj.transform.position.y + 1, currentGameObj.transform.position.z));
				TweenRotation.Begin (currentGameObj, 0.2f, Quaternion.Euler (new Vector3 (0, 0, 20)));
				Invoke ("goToPosition", 0.2f);

			} else if (pawn.currentPos < 5) {
				if (arrPown [pawn.currentPos + 2] == 0) {
					
					arrPown [pawn.currentPos] = 0;
					arrPown [pawn.currentPos + 2] = 1;
					pawn.currentPos += 2;
					pawn.gameObject.transform.position = new Vector3 (pawn.gameObject.transform.position.x, pawn.gameObject.transform.position.y, pawn.gameObject.transform.position.z-1);
					targetPosition = new Vector3 (arrCell [pawn.currentPos].transform.position.x, pawn.startPos.y, pawn.startPos.z);
					currentGameObj = pawn.gameObject;
					TweenPosition.Begin (currentGameObj, 0.2f, new Vector3 (currentGameObj.transform.position.x + 0.2f, currentGameObj.transform.position.y + 1, currentGameObj.transform.position.z));
					TweenRotation.Begin (currentGameObj, 0.2f, Quaternion.Euler (new Vector3 (0, 0, 20)));
					Invoke ("goToPosition", 0.2f);
				}
			}
		}
		// This is a separate if rather than an else, but a type 1 pawn never matches it.
		if (pawn.pownTipe == 2 &&  pawn.currentPos > 0) {
			if (arrPown [pawn.currentPos - 1] == 0) {
				arrPown [pawn.currentPos] = 0;
				arrPown [pawn.currentPos - 1] = 2;
				pawn.currentPos--;
				pawn.gameObject.transform.position = new Vector3 (pawn.gameObject.transform.position.x, pawn.gameObject.transform.position.y, pawn.gameObject.transform.position.z-1);
				targetPosition = new Vector3 (arrCell [pawn.currentPos].transform.position.x, pawn.startPos.y, pawn.startPos.z);
				currentGameObj = pawn.gameObject;
				// Type 2 hops go left and are not tilted; goToPosition still resets the rotation
				// to zero.
				TweenPosition.Begin (currentGameObj, 0.2f, new Vector3 (currentGameObj.transform.position.x - 0.2f, currentGameObj.transform.position.y + 1, currentGameObj.transform.position.z));
				Invoke ("goToPosition", 0.2f);
			} else if (pawn.currentPos > 1) {
				if (arrPown [pawn.currentPos - 2] == 0) {
					arrPown [pawn.currentPos] = 0;
					arrPown [pawn.currentPos - 2] = 2;
					pawn.currentPos -= 2;
					pawn.gameObject.transform.position = new Vector3 (pawn.gameObject.transform.position.x, pawn.gameObject.transform.position.y, pawn.gameObject.transform.position.z-1);
					targetPosition = new Vector3 (arrCell [pawn.currentPos].transform.position.x, pawn.startPos.y, pawn.startPos.z);
					currentGameObj = pawn.gameObject;
					TweenPosition.Begin (currentGameObj, 0.2f, new Vector3 (currentGameObj.transform.position.x - 0.2f, currentGameObj.transform.position.y + 1, currentGameObj.transform.position.z));
					Invoke ("goToPosition", 0.2f);
				}
			}
		}

	
		// Scheduled after every tap, whether or not a pawn moved.
		Invoke ("checkFinish", 1);
	}

	void goToPosition(){
		TweenPosition.Begin (currentGameObj, 0.2f, targetPosition);
		// Clears the 20-degree tilt from a type 1 hop.
		TweenRotation.Begin (currentGameObj, 0.2f, Quaternion.Euler (new Vector3 (0,0, 0)));
		GetComponent<AudioSource>().Play();
	}

	void checkFinish(){
		// The win test reads world x positions with a ±0.2 margin around 0, not the arrPown board.
		if (arrPawn [0].transform.position.x > 0.2f) {
			if (arrPawn [1].transform.position.x > 0.2f) {
				if (arrPawn [2].transform.position.x > 0.2f) {
					if (arrPawn [3].transform.position.x < -0.2f) {
						if (arrPawn [4].transform.position.x < -0.2f) {
							if (arrPawn [5].transform.position.x < -0.2f) {
								GameObject.Find("Exit").GetComponent<Exit>().open();
							}
						}
					}
				}
			}
		}
	}
}
