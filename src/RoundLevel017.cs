/*
 * Each drag turns the crank by speed degrees while the ball is below y 2.4. Once both the bell and
 * rope scripts report complete, it also raises the ball and the rope by speed/50, which is 0.02
 * with speed 1. The crank sound plays during drags while its collider is enabled.
 */
using UnityEngine;

public class RoundLevel017 : MonoBehaviour {

	public Vector2 oldVector;
	public GameObject ball;
	public GameObject rope;
	
	private float state = 100f;
	public float maxState = 200f;

	private float speed = 1F;

	// Use this for initialization
	void Start () {
		state = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnTouchDown(Vector2 pos){
		
		
	}

	private void OnTouchDrag(Vector2 pos) {
		// At 0.02 per drag event, lifting the ball one unit takes 50 drag events.
		if(ball.transform.position.y < 2.4f){
			transform.Rotate(0, 0, speed);
			if(ball.GetComponent<BellLevel017>().complete 
			   && rope.GetComponent<RopeLevel017>().complete)
			{
				ball.transform.position = new Vector3(ball.transform.position.x,
				                                      ball.transform.position.y+speed/50,
				                                      ball.transform.position.z);
				rope.transform.position = new Vector3(rope.transform.position.x,
				                                      rope.transform.position.y+speed/50,
				                                      rope.transform.position.z);
			}
		}
		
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
