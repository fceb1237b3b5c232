/*
 * The first touch makes this object's sprite visible, and it stays visible after that.
 */
using UnityEngine;
using System.Timers;

public class ObjLevel054 : MonoBehaviour {
	private Vector3 startLocalPos;
	private bool isVisible;
	void Start () {
		startLocalPos = gameObject.transform.localPosition;
		isVisible = false;
	}
	
	void OnTouchDown(Vector2 pos){
		if (!isVisible) {
			gameObject.GetComponent<SpriteRenderer>().enabled = true;
			isVisible = true;
		}
	}
	

}
