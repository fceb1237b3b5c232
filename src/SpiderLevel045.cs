/*
 * Plays spiderAudio each time the spider receives a touch.
 */
using UnityEngine;

public class SpiderLevel045 : MonoBehaviour {
	public AudioSource spiderAudio;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTouchDown(Vector2 pos)
	{
		spiderAudio.Play();
	}
}
