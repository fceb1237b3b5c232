/*
 * Waits 0.2 s after each weight touch. If every WeightLevel082 then reports isFinish, it disables
 * their colliders, sends them back to their start positions and opens the exit.
 */
using UnityEngine;

public class Level082Controller : MonoBehaviour {

	public WeightLevel082[] arrWeight;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void checkFinish ()
	{
		// The delay equals the 0.2 s tween a weight starts when touched.
		Invoke ("checkFinish2", 0.2f);
	}

	private void checkFinish2 ()
	{
		for (int i = 0; i < arrWeight.Length; i ++) {
			if (!arrWeight[i].isFinish) {
				return;
			}
		}
		for (int i = 0; i < arrWeight.Length; i ++) {
			arrWeight[i].GetComponent<Collider2D>().enabled = false;
			arrWeight[i].goTuStartPos ();
		}

		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
		GetComponent<AudioSource> ().Play ();
	}
}
