/*
 * Moves all alfabet objects onto this object's position and hides them. Each touch then shows the
 * next one. state is true when the shown object's name equals key. Every touch asks the controller
 * to check all desks.
 */
using UnityEngine;

public class Level079Desk : MonoBehaviour {

	public GameObject[] alfabet;
	public string key = string.Empty;
	public bool state;
	private Level079Controller controller;
	private int currentState = -1;
	void Start () 
	{
		state = false;
		controller = GameObject.Find ("Items").GetComponent<Level079Controller> ();
		state = false;
		for (int i = 0; i < alfabet.Length; i++) {
			alfabet [i].transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, alfabet[i].transform.position.z);
			alfabet [i].SetActive (false);
		}
	}

	void OnTouchDown (Vector2 pos) {
		// The first touch shows index 0. Later touches hide the current entry and move on,
		// wrapping from the last index back to 0. With 3 entries the order is 0, 1, 2, 0.
		if (currentState == -1) {
			currentState = 0;
			alfabet [currentState].SetActive (false);
		} else {
			alfabet [currentState].SetActive (false);
			if (currentState < alfabet.Length - 1) {
				currentState ++;
			} else {
				currentState = 0;
			}
		}
		alfabet [currentState].SetActive (true);
		if (key.Equals (alfabet [currentState].name)) {
			state = true;
		} else {
			state = false;
		}
		controller.checkFinish ();
		GetComponent<AudioSource> ().Play ();
	}


	// Update is called once per frame
	void Update () {
	
	}
}
