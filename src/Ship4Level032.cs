/*
 * Lets the player swipe this ship away once ship3 is active. The first drag that qualifies plays
 * the slash sound, tweens the ship to x 6 over 2 seconds and opens the exit. The finish flag makes
 * this happen only once.
 */
using UnityEngine;

public class Ship4Level032 : MonoBehaviour {
	public GameObject ship3;
	private bool finish ;
	public AudioSource slashAudio;
	private Vector3 startPos;

	// Use this for initialization
	void Start () {
		finish = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTouchDown(Vector2 pos)
	{
		startPos = pos;
	}
	
	void OnTouchDrag(Vector2 pos)
	{
		// The x test passes unless the finger has moved 2 or more units left. A rightward drag
		// gives a negative difference and passes, for example start 100 and pos 150 gives -50.
		if (ship3.activeSelf && !finish && startPos.x - pos.x <2) {
			finish = true;
			slashAudio.Play ();
			TweenPosition.Begin (gameObject, 2, new Vector3(6.0f, gameObject.transform.position.y, gameObject.transform.position.z));
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		}
	}
}
