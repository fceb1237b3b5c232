/*
 * Touching plays the click, shows the desk and deactivates the button itself, so it works once.
 */
using UnityEngine;

public class ButtonLevel043 : MonoBehaviour {
	GameObject desk;
	public AudioSource clickAudio;
	// Use this for initialization
	void Start () {
		desk = GameObject.Find("desk");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTouchDown(Vector2 pos){
		clickAudio.Play();
		desk.GetComponent<Animator>().SetTrigger("show");
		gameObject.SetActive(false);
	}
}
