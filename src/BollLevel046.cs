/*
 * Rolls a ball by tilting the device: each physics step sets gravity from the y tilt and pushes
 * sideways by the x tilt times speed. Any collision plays the ball's sound. At End, the ball
 * shrinks away, freezes and opens the exit. In hole, it shrinks and is restored at its start after
 * half a second.
 */
using UnityEngine;

public class BollLevel046 : MonoBehaviour {
	private Vector3 startPos;
	public AudioSource restartAudio;
	public AudioSource magicAudio;
	public AudioSource woterAudio;
	public float speed = 10.0f;
	// Use this for initialization
	void Start () {
		startPos = gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void FixedUpdate()
	{
		float accelerationX = Input.acceleration.x;
		float accelerationY = Input.acceleration.y;
		// The y value is negated: held upright, y is about -1, giving a gravity scale of about 1
		// that pulls down; tilting the device the other way reverses gravity.
		gameObject.GetComponent<Rigidbody2D>().gravityScale = -accelerationY;
		gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(accelerationX * speed, 0));
	}
	void OnCollisionEnter2D(Collision2D coll){
		GetComponent<AudioSource>().Play();

	}
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.name == "End"){
			magicAudio.Play();
			gameObject.transform.position = new Vector3(col.gameObject.transform.position.x,col.gameObject.transform.position.y,gameObject.transform.position.z);
			TweenScale.Begin(gameObject,0.5f,new Vector3(0,0,0));
			// A kinematic body ignores gravity and AddForce, so the tilt no longer moves the ball.
			gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
			Invoke("hideDesk",0.5f);
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_2();
		}
		if(col.gameObject.name == "hole"){
			woterAudio.Play();
			gameObject.transform.position = new Vector3(col.gameObject.transform.position.x,col.gameObject.transform.position.y,gameObject.transform.position.z);
			TweenScale.Begin(gameObject,0.5f,new Vector3(0,0,0));
			Invoke("restartGame",0.5f);
			gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
		}
	}
	public void restartGame(){
		// This undoes the hole sequence: the ball returns to its start, regrows to full size and
		// becomes dynamic again.
		gameObject.transform.position = startPos;
		TweenScale.Begin(gameObject,0.5f,new Vector3(1,1,1));
		restartAudio.Play();
		gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
	}
	void hideDesk(){
		GameObject.Find("plane").GetComponent<Animator>().SetTrigger("hide");
	}
}
