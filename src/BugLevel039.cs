/*
 * Squashes a bug on touch by moving the shared blood object over it, animating blood and playing
 * its sound. It then deactivates the bug and has the controller check for survivors. With
 * touchCheck off, a touch only plays the bug's sound.
 */
using UnityEngine;

public class BugLevel039 : MonoBehaviour {
	GameObject blood;
	Level039Controller controller;
	public bool touchCheck=true;
	// Use this for initialization
	void Start () {
		blood = GameObject.Find("blood");
		controller = GameObject.Find("Items").GetComponent<Level039Controller>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos)
	{
		if(touchCheck)
			killBug();
		else
			gameObject.GetComponent<AudioSource>().Play();
	}
	public void killBug () {
		blood.GetComponent<AudioSource>().Play();
		blood.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,gameObject.transform.position.z - 0.5f);
		blood.GetComponent<Animator>().SetTrigger("show");
		// The bug is deactivated before checkFinish so that it already counts as gone.
		gameObject.SetActive(false);
		controller.checkFinish();
	}
}
