/*
 * Shows delivered barrels and slides the panel open. Each barrel dropped on the target reveals the
 * next of b1, b2 and b3. goImg2 always plays its sounds, but it slides img2 8 units left and opens
 * the exit only once b3 is showing.
 */
using UnityEngine;

public class Level040Controller : MonoBehaviour {
	public GameObject img1;
	public GameObject img2;
	public GameObject b1;
	public GameObject b2;
	public GameObject b3;
	public AudioSource audioKnut;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void showImg2(){
		img1.SetActive(false);
		img2.SetActive(true);
		img2.GetComponent<AudioSource>().Play();
	}
	public void showBarel(){
		// The checks run from the last barrel down, so each call reveals only the first missing
		// one. For example, with b1 shown and b2 hidden, b2 appears; with all three shown, nothing
		// changes.
		if(b2.activeSelf && !b3.activeSelf)
		{
			b3.SetActive(true);
			b3.GetComponent<AudioSource>().Play();
		}
		else if(b1.activeSelf && !b2.activeSelf)
		{
			b2.SetActive(true);
			b2.GetComponent<AudioSource>().Play();
		}
		else if(!b1.activeSelf)
		{
			b1.SetActive(true);
			b1.GetComponent<AudioSource>().Play();
		}
	}
	public void goImg2(){
		audioKnut.Play();
		GetComponent<AudioSource>().Play();
		if(b3.activeSelf){
			TweenPosition.Begin(img2,0.5f,new Vector3(img2.transform.position.x-8,img2.transform.position.y,img2.transform.position.z));
			audioKnut.Play();
			GetComponent<AudioSource>().Play();
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_2();
		}

	}
}
