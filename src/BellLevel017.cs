/*
 * Tilting the device right (acceleration.x above 0.5) slides the bell once to x = -1.12 and, a
 * second later, moves the key under the Items object; once the bell rises past a y threshold, the
 * key's collider is turned on.
 */
using UnityEngine;

public class BellLevel017 : MonoBehaviour {
	
	public bool complete;

	private GameObject key;
	private bool keyActivate;

	// Use this for initialization
	void Start () {
		complete = false;
		key = GameObject.Find ("key");
		keyActivate = false;
	}
	
	// Update is called once per frame
	void Update () {

		if(!complete)
		{
			if(Input.acceleration.x > 0.5)
			{
				DragBell();
			}
		}

		// keyActivate makes this fire only once.
		if(transform.position.y >= 0.1696612 && !keyActivate)
		{
			key.GetComponent<BoxCollider2D>().enabled = true;
			keyActivate = true;
		}

	}

	public void DragBell ()
	{
		if(!complete)
		{
			TweenPosition.Begin (gameObject, 0.5F, new Vector3(-1.12F, 
		                                           gameObject.transform.position.y,
		                                           gameObject.transform.position.z));
			complete = true;
			Invoke ("showKey", 1f);
			GetComponent<AudioSource>().Play ();
		}
	}

	void showKey ()
	{
		key.transform.parent = GameObject.Find ("Items").transform;
	}

}
