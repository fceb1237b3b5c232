/*
 * Touch down and touch up on the desk each play its sound and fire deskTouchDown or deskTouchUp on
 * the Items animator, but only while the desk's sprite is shown.
 */
using UnityEngine;

public class DeskLevel001 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTouchDown(Vector2 pos) {
				if (gameObject.GetComponent<SpriteRenderer> ().enabled) {
						gameObject.GetComponent<AudioSource> ().Play ();
						GameObject.Find ("Items").GetComponent<Animator> ().SetTrigger ("deskTouchDown");
			
				}
		}

	void OnTouchUp(Vector2 pos) {
		if(gameObject.GetComponent<SpriteRenderer>().enabled) {
			GameObject.Find("Items").GetComponent<Animator>().SetTrigger("deskTouchUp");
			gameObject.GetComponent<AudioSource>().Play();
		}
	}
}
