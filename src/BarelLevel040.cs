/*
 * Handles a dragged barrel. Entering or leaving a trigger whose name matches targetObg sets
 * whether the barrel is over the target. On release, a barrel over the target deactivates itself
 * and asks the controller to show the next barrel; otherwise it tweens back to its start position
 * with a sound.
 */
using UnityEngine;

public class BarelLevel040 : MonoBehaviour {
	bool isColideWithTarget;
	public GameObject targetObg;
	Vector3 startPos;
	Level040Controller controller;
	// Use this for initialization
	void Start () {
		isColideWithTarget = false;
		controller = GameObject.Find("Items").GetComponent<Level040Controller>();
		startPos = gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTouchDown(Vector2 pos)
	{
		
	}
	void OnTouchDrag(Vector2 pos)
	{
		
	}
	void OnTouchUp()
	{
		if(isColideWithTarget){
			gameObject.SetActive(false);
			controller.showBarel();
		}
		else{
			TweenPosition.Begin(gameObject,0.5f,startPos);
			GetComponent<AudioSource>().Play();
		}
	}
	void OnTriggerEnter2D(Collider2D col){
		// The match is by name, so any collider with the target's name counts.
		if(col.gameObject.name == targetObg.name)
		{
			isColideWithTarget = true;
		}
	}
	void OnTriggerExit2D(Collider2D other){
		if(other.gameObject.name == targetObg.name)
		{
			isColideWithTarget = false;
		}
	}
	void OnTriggerStay2D(Collider2D coll){

	}
	public bool activeSelf(){
		if(gameObject.activeSelf)
			return true;
		return false;
	}
}
