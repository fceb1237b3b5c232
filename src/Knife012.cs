using UnityEngine;

public class Knife012 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	private void OnTouchDown(Vector2 pos)
	{
		gameObject.GetComponent<SpriteRenderer>().enabled = true;
	}
}
