/*
 * Runs a pair-matching level: every tile starts hidden, and a touch on either tile of a pair
 * reveals both, locks them and checks whether all tiles are revealed. When they are, it plays its
 * own sound and, one second later, slides img1 and img2 apart by 6 units and opens the exit.
 */
using UnityEngine;

public class Level038Controller : MonoBehaviour {
	public GameObject[] arrSelection;
	public GameObject img1;
	public GameObject img2;
	// Use this for initialization
	void Start () {

		for(int i=0;i<arrSelection.Length;i++){
			// A duration of 0 applies the fully transparent white at once, so every tile starts
			// invisible.
			TweenColor.Begin(arrSelection[i],0,new Color(1f,1f,1f,0f));
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void checkFinish038(){

		for(int i=0;i<arrSelection.Length;i++){
			if(arrSelection[i].GetComponent<selectionLevel038>().isSelected==false){
				return;
			}
		}
		Invoke("openDoor",1);
		GetComponent<AudioSource>().Play();
	}
	void openDoor () {
		TweenPosition.Begin(img1,1,new Vector3(img1.transform.position.x + 6, img1.transform.position.y, img1.transform.position.z));
		TweenPosition.Begin(img2,1,new Vector3(img2.transform.position.x - 6, img2.transform.position.y, img2.transform.position.z));
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
	}
	public void openSelection(int i){
		// Turns a pair number into the higher index of its two slots. Pair 1 uses indices 1 and 0,
		// and pair 3 uses 5 and 4, so each pair must sit in adjacent array slots.
		i = i*2 - 1;

		arrSelection[i].GetComponent<selectionLevel038>().isSelected = true;
		arrSelection[i-1].GetComponent<selectionLevel038>().isSelected = true;

		arrSelection[i].GetComponent<BoxCollider2D>().enabled = false;
		arrSelection[i-1].GetComponent<BoxCollider2D>().enabled = false;

		TweenColor.Begin(arrSelection[i-1],0.5f,new Color(1f,1f,1f,1f));
		TweenColor.Begin(arrSelection[i],0.5f,new Color(1f,1f,1f,1f));

		checkFinish038();
	}
}
