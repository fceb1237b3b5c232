/*
 * Sends a touched puzzle tile to moveObj, ignoring touches for 0.3 seconds after an accepted one.
 * i and j are the last two name digits minus one, so a name ending in 53 gives row 4, column 2.
 */
using UnityEngine;

public class Level043Plane : MonoBehaviour {
	public int i,j;
	public Level043Controller controller;
	bool isActive = true;
	// Use this for initialization
	void Start () {
		i = int.Parse(gameObject.name.Substring(gameObject.name.Length-2,1))-1;
		j = int.Parse(gameObject.name.Substring(gameObject.name.Length-1,1))-1;
	}
	void Awake(){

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
		Invoke("setActive",0.3f);
	}
	void setActive(){
		isActive = true;
	}
	
}
