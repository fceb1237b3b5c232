/*
 * Enemy rocket launched from the plane at the tank. fire places it at the plane and tweens it to
 * the tank's position over a random 1-2 s, and isFire blocks new shots until the reset. Hitting an
 * object named "tank" or "land" shows a fading explosion, hides the rocket and disables its
 * collider. One second later, resetRocket restores the start position, colors, collider and flag.
 * A tank hit also resets the star count.
 */
using UnityEngine;

public class Rocket2Level061 : MonoBehaviour {

	public GameObject fire2;
	public GameObject plane;
	public GameObject tank;
	private Vector3 startPos;
	/// <summary>
	/// True from a launch until resetRocket runs.
	/// </summary>
	public bool isFire;

	private Level061Controller controller;
	// Use this for initialization
	void Start () {
		startPos = gameObject.transform.position;
		isFire = false;
		controller = GameObject.Find ("Items").GetComponent<Level061Controller>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void fire(){
		if (!isFire) {
			// Jumps to the plane's x and y, keeping its own z.
			gameObject.transform.position = new Vector3 (plane.transform.position.x, plane.transform.position.y, gameObject.transform.position.z);
			// Aims at where the tank is at launch time; the tween does not follow the tank if it
			// moves afterwards.
			TweenPosition.Begin (gameObject, Random.Range (1.0f, 2.0f), new Vector3(tank.transform.position.x,tank.transform.position.y,gameObject.transform.position.z));
			isFire = true;
		}
	}

	void OnTriggerEnter2D(Collider2D col){
		// Objects are matched by exact name.
		if (col.gameObject.name == "tank") {
			fire2.SetActive (true);
			TweenColor.Begin (fire2,1.0f,new Color(1.0f,1.0f,1.0f,0.0f));
			TweenColor.Begin (gameObject,0.1f,new Color(1.0f,1.0f,1.0f,0));
			fire2.GetComponent<AudioSource> ().Play ();
			GetComponent<BoxCollider2D> ().enabled = false;
			// A hit on the tank clears all the stars the player has earned.
			controller.starReset ();
			GetComponent<AudioSource> ().Play ();
			// The one-second delay matches the explosion's one-second fade.
			Invoke ("resetRocket", 1.0f);
		}
		if (col.gameObject.name == "land") {
			fire2.SetActive (true);
			TweenColor.Begin (fire2,1.0f,new Color(1.0f,1.0f,1.0f,0.0f));
			TweenColor.Begin (gameObject,0.1f,new Color(1.0f,1.0f,1.0f,0));
			GetComponent<BoxCollider2D> ().enabled = false;
			fire2.GetComponent<AudioSource> ().Play ();
			Invoke ("resetRocket", 1.0f);
		}
	}

	void resetRocket(){
		gameObject.transform.position = startPos;
		TweenColor.Begin (fire2,0f,new Color(1.0f,1.0f,1.0f,1.0f));
		TweenColor.Begin (gameObject,0.0f,new Color(1.0f,1.0f,1.0f,1.0f));
		fire2.SetActive (false);
		GetComponent<BoxCollider2D> ().enabled = true;
		isFire = false;
	}
}
