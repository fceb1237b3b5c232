/*
 * A pull rope: once it has been dragged more than 0.4 below its start, it opens the exit, shows
 * the door, slides down to y -4, disables its collider and stops reacting. Releasing it before
 * that springs it back to its start in 0.1 s.
 */
using UnityEngine;

public class Rope2Level064 : MonoBehaviour {

	private Vector3 startPos;
	private bool isFinish;
	public GameObject door;
	// Use this for initialization
	void Start () {
		startPos = gameObject.transform.position;
		isFinish = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTouchDown(Vector2 pos){

	}

	void OnTouchUp(){
		if (!isFinish) {
			TweenPosition.Begin (gameObject, 0.1f, startPos);
		}
	}

	void OnTouchDrag(Vector2 pos){
		if (!isFinish) {
			// Example: with a start y of 1.0 and a current y of 0.5, the drop is 0.5, which passes
			// 0.4.
			if (startPos.y - gameObject.transform.position.y > 0.4f) {
				GameObject.Find ("Exit").GetComponent<Exit> ().open ();
				door.SetActive (true);
				TweenPosition.Begin (gameObject, 0.2f, new Vector3 (gameObject.transform.position.x, -4f, gameObject.transform.position.z));
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				GetComponent<AudioSource> ().Play ();
				// Setting this stops both the drag check and the spring-back on release.
				isFinish = true;
			}
		}
	}
}
