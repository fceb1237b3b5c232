/*
 * Sends a touched grid tile to the controller, accepting at most one move every 0.3 seconds. Row
 * and column are the last two name digits minus one, so a name ending in 35 gives i 2 and j 4.
 * Awake shows the desk.
 */
using UnityEngine;

public class Level041plane : MonoBehaviour {
	public int i,j;
	public Level041Controller controller;
	bool isActive = true;
	// Use this for initialization
	void Start () {
		i = int.Parse(gameObject.name.Substring(gameObject.name.Length-2,1))-1;
		j = int.Parse(gameObject.name.Substring(gameObject.name.Length-1,1))-1;
	}
	void Awake(){
		GameObject.Find("desk").GetComponent<Animator>().SetTrigger("show");
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnTouchDown(Vector2 pos)
	{
		if(isActive){
			controller.moveObj(gameObject);
			isActive = false;	
		}
		// This is scheduled on every touch, including touches that were ignored, so isActive
		// returns 0.3 seconds after any touch.
		Invoke("setActive",0.3f);
	}
	void setActive(){
		isActive = true;
	}
	
}
