/*
 * On request, opens the exit after a delay, slides this object half a unit left over 0.5 seconds,
 * and uses up the inventory's active item.
 */
using UnityEngine;

public class BearLevel054 : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void OpenDoor(){
		GameObject.Find ("Exit").GetComponent<Exit>().openDelayed_05();
		TweenPosition.Begin (gameObject, 0.5f, new Vector3 (gameObject.transform.position.x-0.5f,gameObject.transform.position.y,gameObject.transform.position.z));
		GameObject.Find ("Inventory").GetComponent<Inventory>().removeActiveEntity();
	}
}
