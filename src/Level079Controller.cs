/*
 * Opens the exit once the Level079Desk on every arrKey object reports state true. Before that, it
 * disables their colliders so the letters can no longer change.
 */
using UnityEngine;

public class Level079Controller : MonoBehaviour {

	public GameObject[] arrKey;
	public GameObject desk;
	public bool haveAnimator = true;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void checkFinish ()
	{
		for (int i = 0; i < arrKey.Length; i ++) {
			if (!arrKey[i].GetComponent<Level079Desk>().state) {
				return;
			}
		}
		for (int i = 0; i < arrKey.Length; i ++) {
			arrKey[i].GetComponent<BoxCollider2D>().enabled = false;
		}
		// The desk's "hide" trigger fires 0.5 s later, and only when haveAnimator is set.
		Invoke ("scaleObj", 0.5f);
		GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
	}

	private void scaleObj ()
	{
		if (haveAnimator) {
			desk.GetComponent<Animator> ().SetTrigger ("hide");
		}
	}
}
