/*
 * Finishes the letter-tile puzzle once every tile is correct. checkFinish returns at the first
 * DeskLevel033 whose state is false. Otherwise it locks all tiles, slides them to x 0, shrinks
 * them half a second later, plays a sound, opens the exit and moves the desk, if one is set, 6
 * units right.
 */
using UnityEngine;

public class Level033Controller : MonoBehaviour {
	public GameObject[] arrKey;
	public GameObject desk;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void checkFinish()
	{
		// With an empty arrKey nothing fails, so the finish runs immediately.
		for (int i = 0; i < arrKey.Length; i++) {
			if(!arrKey[i].GetComponent<DeskLevel033>().state)
				return;
		}
		for (int i = 0; i < arrKey.Length; i++) {
			arrKey[i].GetComponent<BoxCollider2D>().enabled = false;
		}
		for (int i = 0; i < arrKey.Length; i++) {
			TweenPosition.Begin (arrKey[i], 0.5f, new Vector3(0, arrKey[i].transform.position.y, arrKey[i].transform.position.z));
			arrKey[i].GetComponent<BoxCollider2D>().enabled = false;
		}
		// The 0.5 s delay lets the slide tween end before the tiles shrink to zero over 1 s.
		Invoke ("scaleObj", 0.5f);
		GetComponent<AudioSource> ().Play ();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		if(desk != null)
		{
			TweenPosition.Begin (desk, 0.5f, new Vector3(desk.transform.position.x + 6, desk.transform.position.y, desk.transform.position.z));
		}
	}

	void scaleObj()
	{
		for (int i = 0; i < arrKey.Length; i++) {
			TweenScale.Begin (arrKey[i], 1, new Vector3(0, 0, 0));
		}
	}
}
