/*
 * On the first drag, marks this object removed, moves it under the controller and drops it 0.7
 * units over 0.2 s with a sound. It then asks the controller to check for completion. Later drags
 * do nothing.
 */
using UnityEngine;

public class MeshokLevel078 : MonoBehaviour {

	private Level078Controller controller;
	public bool isRemove;
	void Start () {
		isRemove = false;
		controller = GameObject.Find ("Items").GetComponent<Level078Controller> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDrag (Vector2 pos) 
	{
		if (!isRemove) {
			isRemove = true;
			GetComponent<AudioSource> ().Play ();
			gameObject.transform.parent = controller.transform;
			TweenPosition.Begin (gameObject, 0.2f, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y - 0.7f, gameObject.transform.position.z));
			controller.checkFinish ();
		}
	}




}
