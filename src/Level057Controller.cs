/*
 * Plays a sound, opens the exit after a delay and hides the lock.
 */
using UnityEngine;

public class Level057Controller : MonoBehaviour {
	public GameObject lockObj;
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void openDoor(){
		GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Exit").GetComponent<Exit>().openDelayed_1 ();
		lockObj.SetActive (false);
	}
}
