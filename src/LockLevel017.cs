/*
 * openLock plays the lock animation, opens the exit and disables both the lock's and the bell's
 * colliders, then plays the lock sound 0.3 seconds later.
 */
using UnityEngine;
using System;

public class LockLevel017 : MonoBehaviour {
	
	private GameObject bell;
	
	// Use this for initialization
	void Start () {
		bell = GameObject.Find ("bell");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void openLock()
	{
		GetComponent<Animator>().SetTrigger("anim1");
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
		GetComponent<BoxCollider2D>().enabled = false;
		try{
			// bell stays null when no object named bell exists.
			if(bell != null)
			{
				bell.GetComponent<BoxCollider2D>().enabled = false;			                    
			}
			Invoke ("audioPlay", 0.3f);
		}catch(Exception){}
	}

	void audioPlay ()
	{
		GetComponent<AudioSource>().Play();
	}

}
