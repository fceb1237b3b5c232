/*
 * Opens the exit once all three vines have their BoxCollider2D disabled. Liana1 disables its own
 * collider when swung far enough, then calls CheckFinish.
 */
using UnityEngine;

public class Level062Controller : MonoBehaviour {
	GameObject liana1;
	GameObject liana2;
	GameObject liana3;

	private bool isOpenDoor;
	// Use this for initialization
	void Start () {
		// The vines are looked up by exact object name, so objects named l1, l2 and l3 must exist
		// when Start runs.
		liana1 = GameObject.Find ("l1");
		liana2 = GameObject.Find ("l2");
		liana3 = GameObject.Find ("l3");

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CheckFinish(){
		// Each vine's disabled collider is the only signal that it is done.
		bool l1 = liana1.GetComponent<BoxCollider2D> ().enabled;
		bool l2 = liana2.GetComponent<BoxCollider2D> ().enabled;
		bool l3 = liana3.GetComponent<BoxCollider2D> ().enabled;
		if (!l1 && !l2 && !l3) {
			GameObject.Find ("Exit").GetComponent<Exit> ().open ();
			isOpenDoor = true;
		}

	}


}
