/*
 * Runs a chain of timed steps: the mummy fades out, the cobra appears, then the cobra is pushed
 * away and the exit opens.
 */
using UnityEngine;

public class Level048Listener : MonoBehaviour {
	public GameObject mummy;
	public GameObject hand1;
	public GameObject hand2;
	public GameObject cobra;
	public AudioSource cobraAudio;

	public AudioSource audioKnut;


	void Start () {
		// Starts the mummy's sound loop, which repeats only while the mummy is active.
		mummyAudioPlay ();
	}
	
	void Update () {
	
	}

	public void hideMummy(){
		TweenColor.Begin (mummy,0.5f,new Color (0,0,0,0));
		TweenColor.Begin (hand1,0.5f,new Color (0,0,0,0));
		TweenColor.Begin (hand2,0.5f,new Color (0,0,0,0));
		GetComponent<AudioSource> ().Play ();
		// Disabling waits 0.5 seconds, the same time as the fade, so the fade finishes first.
		Invoke ("disableMummy", 0.5f);

	}

	void disableMummy(){
		mummy.SetActive (false);
		cobra.SetActive (true);
		CobraAudioPlay ();
	}

	void CobraAudioPlay(){
		cobraAudio.Play ();
		if(cobra.activeSelf){
			// The integer overload of Random.Range excludes its maximum, so the next hiss comes
			// after 2, 3 or 4 seconds; the loop stops once the cobra is inactive.
			Invoke ("CobraAudioPlay", Random.Range (2,5));
		}
	}

	public void removeCobra(){
		audioKnut.Play ();
		TweenPosition.Begin (cobra, 0.5f, new Vector3 (-5, 1, cobra.transform.position.z));
		cobraAudio.Play ();
		// The cobra is disabled 0.5 seconds later, when its slide off screen has finished.
		Invoke ("disableCobra",0.5f);
	}

	void disableCobra(){
		cobra.SetActive (false);
		GameObject.Find ("Exit").GetComponent<Exit> ().open ();
	}

	public void mummyAudioPlay(){
		if (mummy.activeSelf) {
			mummy.GetComponent<AudioSource> ().Play ();
			// The delay is 3 or 4 seconds.
			Invoke ("mummyAudioPlay", Random.Range (3, 5));
		}
	}

	public void KnutAudioPlay(){
		audioKnut.Play ();
	}
}
