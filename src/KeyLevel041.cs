/*
 * Drops a key out of its holder when its trigger meets the object named plane64: the holder's
 * collider turns off. After 0.3 seconds the key plays a sound, enables pick-up on its Entity,
 * moves under Items, slides 0.9 units down, and the desk hides.
 */
using UnityEngine;

public class KeyLevel041 : MonoBehaviour {
	public GameObject parentObj;
	Vector3 startPos;
	// Use this for initialization
	void Start () {
		startPos = gameObject.transform.localPosition;
		// Restores the local position recorded in Start after 0.1 seconds.
		Invoke("resetKey",0.1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.name == "plane64"){
			parentObj.GetComponent<BoxCollider2D>().enabled = false;
			Invoke("goKey",0.3f);

		}
	}	
	void goKey(){
		GetComponent<AudioSource>().Play();
		gameObject.GetComponent<Entity>().clickToPickUpTurnOn();
		// The key is reparented before the tween, so the 0.9 unit drop is measured in the local
		// space of Items.
		gameObject.transform.parent = GameObject.Find("Items").transform;
		TweenPosition.Begin(gameObject,0.3f,new Vector3(gameObject.transform.localPosition.x,gameObject.transform.localPosition.y-0.9f,gameObject.transform.localPosition.z));
		GameObject.Find("desk").GetComponent<Animator>().SetTrigger("hide");
	}
	void resetKey(){
		gameObject.transform.localPosition = startPos;
	}
}
