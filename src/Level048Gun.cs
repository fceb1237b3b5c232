/*
 * Plays this object's AudioSource whenever something calls audioPlay.
 */
using UnityEngine;

public class Level048Gun : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void audioPlay(){
		gameObject.GetComponent<AudioSource>().Play();
	}
}
