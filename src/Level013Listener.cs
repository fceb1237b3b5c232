/*
 * Counts taps on the sword and the desk separately. The first two sword taps play anim1; the third
 * and later play anim2, enable the sword's collider, disable the man's and turn off the sword's
 * Animator after 0.2 seconds. The desk plays anim1 for two taps and on the third opens the exit
 * and disables its own collider.
 */
using UnityEngine;

public class Level013Listener : MonoBehaviour {

	public GameObject bat;
	public GameObject sword;
	public GameObject man;
	public GameObject desk;

	private int swordTapCount;
	private int deskTapCount;

	// Use this for initialization
	void Start () {
		swordTapCount = 0;
		deskTapCount = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void sword_attac ()
	{
		sword.GetComponent<AudioSource>().Play ();

		if (swordTapCount >= 2) {
			sword.GetComponent<Animator> ().SetTrigger ("anim2");
			sword.GetComponent<BoxCollider2D>().enabled = true;
			man.GetComponent<BoxCollider2D>().enabled = false;
			Invoke("animatorSwordDisabl", 0.2f);
		}else{ 
			sword.GetComponent<Animator> ().SetTrigger ("anim1");
		}

		swordTapCount ++;
	}

	void animatorSwordDisabl ()
	{
		sword.GetComponent<Animator>().enabled = false;
	}

	public void desk_attac ()
	{
		sword.GetComponent<AudioSource>().Play ();
		if (deskTapCount <= 1) {
			desk.GetComponent<Animator> ().SetTrigger ("anim1");
		} else {
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
			desk.GetComponent<BoxCollider2D>().enabled = false;
			desk.GetComponent<Animator> ().SetTrigger ("anim2");

		}

		deskTapCount ++;
	}


}
