/*
 * Drives a key, rope and ball puzzle through public methods that other objects call. showBoll and
 * scaleBoll make the ball appear and grow to full size. Once the ball is active and its x scale is
 * above 0.9, showRope uses up the active inventory item and floats the ball and rope up to y 3.8.
 * removeKey drops the key so it can be picked up and sends the ball off to y 9. openDoor unlocks
 * the exit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level058Controller : MonoBehaviour {

	public GameObject key;
	public GameObject rope;
	public GameObject boll;
	public GameObject bollListener;
	public GameObject lockObj;
	private Entity entKey;
	public AudioSource toolboxAudio;

	/// <summary>
	/// Set to 10 once the key is released; RopeLevel058 checks it to decide whether the rope
	/// springs back up.
	/// </summary>
	public int step;
	// Use this for initialization
	void Start () {
		entKey = key.GetComponent<Entity> ();
		step = 0;
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void removeKey(){
		// Skipped if the key is already pickable by click.
		if (!entKey.clickToPickUp) {
			// The ball's collider is turned off so it cannot be touched while it flies away.
			boll.GetComponent<BoxCollider2D> ().enabled = false;
			TweenPosition.Begin(key,0.5f,new Vector3(0,-1.2f,key.transform.position.z));
			TweenRotation.Begin(key,0.5f,Quaternion.Euler(new Vector3(0,0,-30)));
			BoxCollider2D bc=key.GetComponent<BoxCollider2D> ();
			entKey.clickToPickUpTurnOn ();
			// The collider is resized and recentred to fit the key in its dropped, tilted pose.
			bc.size = new Vector2 (0.41f, 0.69f);
			bc.offset = new Vector2 (0, 0);
			// The sound is delayed 0.4 s, near the end of the key's 0.5 s fall.
			Invoke ("audioPlay", 0.4f);
			TweenPosition.Begin(boll,2.0f,new Vector3(boll.transform.position.x,9,boll.transform.position.z));
			step = 10;
		}
	}
		
	public void showRope(){
		if (boll.activeSelf) {
			// Requires the grow tween from scaleBoll, which targets 1 over one second, to have
			// passed 0.9.
			if (boll.transform.localScale.x > 0.9f) {
				GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
				rope.SetActive (true);
				boll.GetComponent<BoxCollider2D> ().enabled = true;
				bollListener.SetActive (false);
				TweenPosition.Begin (boll, 1.0f, new Vector3 (boll.transform.position.x, 3.8f, boll.transform.position.z));
			}
		}
	}

	public void showBoll(){
		boll.SetActive (true);
	}

	public void scaleBoll(){
		TweenScale.Begin (boll, 1.0f, new Vector3 (1, 1, 1));
	}

	void audioPlay(){
		GetComponent<AudioSource> ().Play ();
	}

	public void openDoor(){
		toolboxAudio.Play ();
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
		lockObj.SetActive (false);
	}
}
