/*
 * The fly buzzes every two seconds from Start onward through a self-rescheduling PlayAudio;
 * HideBeaz shows the fire, starts both fade tweens and after two seconds disables the parent
 * Animator and this object.
 */
using UnityEngine;

public class MuskaLevel015 : MonoBehaviour {

	public GameObject fire;

	// Use this for initialization
	void Start () {
		PlayAudio();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlayAudio ()
	{
		GetComponent<AudioSource>().Play ();
		Invoke("PlayAudio", 2F);
	}

	public void HideBeaz ()
	{
		fire.SetActive(true);
		fire.GetComponent<AudioSource>().Play();
		GetComponent<TweenColor>().enabled = true;
		fire.GetComponent<TweenColor>().enabled = true;
		GetComponent<AudioSource>().volume = 1F;

		Invoke("disableBeaz", 2F);
	}

	void disableBeaz ()
	{
		GetComponentInParent<Animator>().enabled = false;
		gameObject.SetActive(false);
	}
}
