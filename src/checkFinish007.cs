/*
 * Each call shows this sprite, then asks Exit to open only when the man, eye and scorobey sprites
 * are all showing.
 */
using UnityEngine;

public class checkFinish007 : MonoBehaviour {
    public GameObject eye;
    public GameObject scorobey;
    public GameObject man;        
        
	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void checkFinish() {
		   gameObject.GetComponent<SpriteRenderer>().enabled = true;
		   if (man.GetComponent<SpriteRenderer>().enabled && 
		   	   eye.GetComponent<SpriteRenderer>().enabled && 
		   	   scorobey.GetComponent<SpriteRenderer>().enabled) {
		   	       GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
		   }
	}
}
