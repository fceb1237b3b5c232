/*
 * Counts placed stones: each checkFinish call adds one, and from the seventh call on it opens the
 * exit and slides this object 1 unit down.
 */
using UnityEngine;

public class Level042Controller : MonoBehaviour {
	int step;
	// Use this for initialization
	void Start () {
		step=0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void checkFinish(){
		step++;
		if(step >= 7){
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
			TweenPosition.Begin(gameObject,1,new Vector3(gameObject.transform.position.x,gameObject.transform.position.y-1,gameObject.transform.position.z));
		}
	}	
}
