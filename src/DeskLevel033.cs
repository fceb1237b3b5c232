/*
 * Acts as one rotating letter tile. Start places every alfabet object at the tile's x and y and
 * hides them all. Each touch shows the next letter, wrapping to the start, and sets state to
 * whether that letter's name equals key. It then asks Level033Controller to check whether every
 * tile is now right.
 */
using UnityEngine;

public class DeskLevel033 : MonoBehaviour {
	private Level033Controller controller;
	public GameObject[] alfabet;
	public bool state;
	int currentState = -1;
	public string key = string.Empty;
	
	// Use this for initialization
	void Start () {
		state = false;
		controller = GameObject.Find ("Items").GetComponent<Level033Controller> ();
		state = false;
		for (int i = 0; i < alfabet.Length; i++) {
			// Each letter keeps its own z, so its draw order relative to the tile is unchanged.
			alfabet[i].transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, alfabet[i].transform.position.z);
			alfabet[i].SetActive (false);
		}
	}
	
	void OnTouchDown(Vector2 pos)
	{
		// The first touch shows index 0. After that the index advances and wraps: with 3 letters,
		// index 2 goes back to 0.
		if (currentState == -1) {
			currentState = 0;
			alfabet [currentState].SetActive (false);
		} else {
			alfabet [currentState].SetActive (false);
			if(currentState < alfabet.Length - 1)
			{
				currentState ++;
			}else {
				currentState = 0;
			}
		}
		alfabet [currentState].SetActive (true);
		// The match is made on the GameObject's name, so letter objects must be named exactly as
		// the expected key.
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
