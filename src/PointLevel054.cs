/*
 * Removes a hit target: it hides p, flattens the target's height to zero and deactivates it.
 */
using UnityEngine;

public class PointLevel054 : MonoBehaviour {
	public GameObject p;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void removePoint(){
		p.SetActive (false);
		TweenScale.Begin (gameObject, 0.2f, new Vector3 (1f, 0f, 1f));
		// Deactivation waits 0.3 seconds, just after the 0.2 second flatten has ended.
		Invoke ("disablePoint", 0.3f);
	}


	void disablePoint(){
		gameObject.SetActive (false);
	}
}
