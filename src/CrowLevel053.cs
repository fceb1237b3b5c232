/*
 * Plays the crow's sound on each touch.
 */
using UnityEngine;

public class CrowLevel053 : MonoBehaviour {
	public AudioSource voronAudio;
	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnTouchDown(Vector2 pos){
		voronAudio.Play ();
	}
}
