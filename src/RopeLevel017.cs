/*
 * Dragging plays the rope sound if it is idle; once local y reaches 2.85 or lower, the collider
 * turns off and complete is set, which RoundLevel017 reads.
 */
using UnityEngine;

public class RopeLevel017 : MonoBehaviour {

	public bool complete;

	// Use this for initialization
	void Start () {
		complete = false;
	}

	void OnTouchDrag(Vector2 pos)
	{
		if(!GetComponent<AudioSource>().isPlaying)
			GetComponent<AudioSource>().Play();
	}

	void Update ()
	{

		if(!complete)
		{
			if(gameObject.transform.localPosition.y <= 2.85f){
				gameObject.GetComponent<BoxCollider2D>().enabled = false;
				complete = true;
			}
		}
	}
}
