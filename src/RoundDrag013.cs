/*
 * A wheel the player turns by dragging: each drag rotates it by the horizontal finger movement and
 * adds that distance to state. When state reaches maxState, 200 by default, the next drag starts
 * the round_go animation, enables the bat, swaps the sound over once and disables the wheel's
 * collider.
 */
using UnityEngine;

public class RoundDrag013 : MonoBehaviour {

	public Vector2 oldVector;
	public GameObject bat;

	private float state = 100f;
	public float maxState = 200f;

	// Use this for initialization
	void Start () {
		state = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnTouchDown(Vector2 pos){
		oldVector = pos;

	}

	private void OnTouchDrag(Vector2 pos) {
		if(state < maxState){
			transform.Rotate(0, 0, oldVector.x - pos.x);
			Debug.Log("DRAG 013 = " + state);
		}else{
			gameObject.GetComponent<Animator>().enabled = true;
			gameObject.GetComponent<Animator>().SetTrigger("round_go");
			bat.GetComponent<BoxCollider2D>().enabled = true;

			if(gameObject.GetComponent<BoxCollider2D>().enabled){
				bat.GetComponent<AudioSource>().Play ();
				gameObject.GetComponent<AudioSource>().Stop();
			}
			gameObject.GetComponent<BoxCollider2D>().enabled = false;


		}

		// Skipped while oldVector is the zero vector, as before any touch.
		if(!oldVector.Equals(new Vector2())){ 
			if(!GetComponent<AudioSource>().isPlaying && gameObject.GetComponent<BoxCollider2D>().enabled){
				GetComponent<AudioSource> ().Play ();
			}
			state += Mathf.Abs(oldVector.x - pos.x);
		}

		oldVector = pos;
	}

	private void OnTouchUp(){

	}
}
