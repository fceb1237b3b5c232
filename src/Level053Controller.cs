/*
 * Drives a sequence tracked in step: 0 while waiting, 1 after the first crow reacts, 10 once the
 * fan and lamp are running, which the lever reads.
 */
using UnityEngine;

public class Level053Controller : MonoBehaviour {
	public GameObject cell;
	public GameObject voron1;
	public GameObject voron;
	public GameObject fan;
	public GameObject lamp;
	public AudioSource voronAudio;
	public int step;
	void Start () {
		step = 0;
		// The crow sound repeats only while step stays 0.
		voronAudioPlay ();
	}
	
	void Update () {
	
	}

	public void voron1Show(){
		// This runs only once, because step moves past 0.
		if(step==0){
			voron1.GetComponent<Animator>().SetTrigger("fan");
			cell.GetComponent<AudioSource> ().Play ();
			step++;
		}
	}

	public void showVoron(){
		// Needs voron1Show to have run first, and uses up the inventory's active item.
		if(step>0){
			voronAudio.Play ();
			voron1.SetActive(false);
			voron.SetActive(true);
			voron.GetComponent<Animator>().SetTrigger("fan");
			voronAudio.Play ();
			Invoke ("rotaoteFan",1);
			GameObject.Find("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
		}
	}

	void rotaoteFan(){
		fan.GetComponent<Animator>().SetTrigger("fan");
		electrickAudioPlay ();
		lamp.GetComponent<SpriteRenderer> ().color = Color.yellow;
		// Setting step to 10 lets the lever open the exit and stops the crow's idle sound.
		step = 10;
		Invoke ("hideVoron",3);

	}

	void hideVoron(){
		TweenPosition.Begin (voron, 1, new Vector3 (-3, 6, voron.transform.position.z));
		voronAudio.Play ();
	}

	void voronAudioPlay(){
		if(step==0){
			voronAudio.Play ();
			Invoke ("voronAudioPlay", Random.Range (1,5));
		}
	}

	void electrickAudioPlay(){
		voron.GetComponent<AudioSource> ().Play ();
		// It reschedules itself every 1.6 seconds with no condition.
		Invoke ("electrickAudioPlay", 1.6f);
	}

}
