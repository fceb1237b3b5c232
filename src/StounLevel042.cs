/*
 * Handles one stone. A touch enlarges it by 5 percent and plays a sound. On release, it snaps to
 * the object named like itself plus an underscore if it is touching that object; otherwise it
 * tweens back to its start. A snapped stone loses its collider, becomes a child of desk and
 * reports to that desk's Level042Controller.
 */
using UnityEngine;

public class StounLevel042 : MonoBehaviour {
	bool coliseWithTarget;
	Vector3 targetPos;
	Vector3 startPos;
	public GameObject desk;
	Vector3 startScale;
	// Use this for initialization
	void Start () {
		coliseWithTarget = false;
		startPos = gameObject.transform.localPosition;
		startScale = gameObject.transform.localScale;
	}
	void OnTouchDown(Vector2 pos)
	{
		GetComponent<AudioSource>().Play();
		gameObject.transform.localScale = startScale*1.05f;
	}
	void OnTouchUp(){
		gameObject.transform.localScale = startScale;
		if(coliseWithTarget){
			gameObject.GetComponent<BoxCollider2D>().enabled=false;
			// x and y come from the target position recorded on trigger enter, while the stone
			// keeps its own z.
			gameObject.transform.position = new Vector3(targetPos.x,targetPos.y,gameObject.transform.position.z);
			gameObject.transform.parent = desk.transform;
			desk.GetComponent<Level042Controller>().checkFinish();
			GetComponent<AudioSource>().Play();
		}
		else{
			TweenPosition.Begin(gameObject,0.3f,startPos);
			// The delay of 0.3 seconds matches the return tween, so the sound plays when the stone
			// arrives.
			Invoke("playAudio",0.3f);
		}
	}
	void playAudio(){
		GetComponent<AudioSource>().Play();
	}
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.name == gameObject.name+"_")
		{
			coliseWithTarget = true;
			targetPos = col.gameObject.transform.position;
		}
	}
	void OnTriggerExit2D(Collider2D other){
		if(other.gameObject.name == gameObject.name+"_")
		{
			coliseWithTarget = false;
		}
	}
}
