/*
 * Shows woter, plays this object's sound and has the object named Exit open one second later.
 */
using UnityEngine;

public class Level074Controller : MonoBehaviour {
	public GameObject woter;
	
	public void addWoter () {
		woter.SetActive (true);
		GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Exit").GetComponent<Exit>().openDelayed_1 ();
	}
}
