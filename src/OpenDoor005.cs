using UnityEngine;

public class OpenDoor005 : MonoBehaviour {
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    void OnTouchDown(Vector2 pos) {
       GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
       gameObject.GetComponent<AudioSource>().Play();
       gameObject.GetComponent<SpriteRenderer>().enabled = true;
	   gameObject.GetComponent<BoxCollider2D>().enabled = false;
	}
}
