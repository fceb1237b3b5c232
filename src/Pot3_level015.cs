/*
 * Only when muska is inactive does ShowPot3 show the pot, play its go animation, consume the
 * inventory item and hide the honey; half a second later the sound plays and the Animator stops.
 */
using UnityEngine;

public class Pot3_level015 : MonoBehaviour {

	public GameObject muska;
	public GameObject honey;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ShowPot3 ()
	{
		if(!muska.activeSelf){
			gameObject.SetActive (true);
			GetComponent<Animator>().SetTrigger("go");
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			Invoke ("PlayAudio", 0.5f);
			honey.SetActive(false);
		}
	}

	void PlayAudio ()
	{
		GetComponent<AudioSource>().Play();
		gameObject.GetComponent<Animator>().enabled = false;
	}
}
