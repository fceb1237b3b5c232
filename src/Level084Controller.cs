/*
 * Tracks two points that are filled from the inventory. Each showPoint method makes its point
 * opaque, uses up the active item and disables the point's collider so it cannot be filled again.
 * It opens the exit once both flags are set.
 */
using UnityEngine;

public class Level084Controller : MonoBehaviour {

	public GameObject point1;
	public GameObject point2; 
	private bool p1;
	private bool p2;
	void Start () {
		p1 = false;
		p2 = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showPoint1 ()
	{
		point1.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		GetComponent<AudioSource> ().Play ();
		p1 = true;
		GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
		point1.GetComponent<BoxCollider2D> ().enabled = false;
		checkFinish ();
	}

	public void showPoint2 ()
	{
		point2.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		GetComponent<AudioSource> ().Play ();
		p2 = true;
		GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
		point2.GetComponent<BoxCollider2D> ().enabled = false;
		checkFinish ();
	}

	private void checkFinish ()
	{
		// The order does not matter; whichever point is filled second opens the door.
		if (p1 && p2) {
			GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_05 ();
		}
	}


}
