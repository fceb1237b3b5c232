/*
 * Tapping the bear plays its roar animation and sound; showBear2 swaps this object for bear2,
 * slides bear2 into place and opens the exit.
 */
using UnityEngine;

public class Bear_level015 : MonoBehaviour {

	public GameObject bear2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnTouchDown(Vector2 pos){
		BearRoar();
	}

	void PlayAudio ()
	{
		GetComponent<AudioSource>().Play();
	}

	public void BearRoar ()
	{
		gameObject.GetComponent<Animator>().SetTrigger("bear_roar");
		GetComponent<AudioSource>().Play();
		// Plays the same clip a second time 2.5 seconds later through PlayAudio.
		Invoke("PlayAudio", 2.5f);
	}

	public void showBear2 ()
	{
		bear2.SetActive(true);
		gameObject.SetActive(false);
		TweenPosition.Begin(bear2, 1f, new Vector3(-1.5f, -1f, -1f));
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
		bear2.GetComponent<AudioSource>().Play();
	}

}
