/*
 * Plays this object's sound on touch down; drag and release events arrive but do nothing.
 */
using UnityEngine;

public class stounLevel084 : MonoBehaviour {
	
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTouchDown (Vector2 pos) {
		GetComponent<AudioSource> ().Play ();
	}
	
	void OnTouchDrag (Vector2 pos) {

	}
	
	void OnTouchUp() {
	}
	


}
