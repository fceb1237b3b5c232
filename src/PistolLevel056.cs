/*
 * While held, the pistol shows its aim and fire button; on release it hides them and returns to
 * its start position over 0.5 seconds.
 */
using UnityEngine;

public class PistolLevel056 : MonoBehaviour {
	public GameObject aim;
	public GameObject fire;

	private Vector3 startPosition;
	void Start () {
		startPosition = gameObject.transform.position;
	}
	
	void Update () {
	
	}
	void OnTouchDown(Vector2 pos){
		aim.SetActive (true);
		fire.SetActive (true);
	}

	void OnTouchUp(){
		aim.SetActive (false);
		fire.SetActive (false);
		TweenPosition.Begin (gameObject, 0.5f, startPosition);
	}
}
