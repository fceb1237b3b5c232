/*
 * Starts hidden; once activated, a touch opens Exit and hides it again.
 */
using UnityEngine;

public class OpenDoor004 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	   gameObject.SetActive(false);
	}
	
	void OnTouchDown(Vector2 pos) {
	   GameObject.Find("Exit").GetComponent<Exit>().open();
	   gameObject.SetActive(false);
	}
}
