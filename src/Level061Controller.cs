/*
 * Star counter for the rocket level. Each plane hit calls starPlus to light one more star, and six
 * stars open the exit. A rocket hitting the tank calls starReset, which dims every star to 0.3
 * alpha and restarts the count. Once six is reached, both methods stop changing anything.
 */
using UnityEngine;

public class Level061Controller : MonoBehaviour {

	public GameObject[] arrStar;
	public int step;
	public AudioSource errorAudio;

	// Use this for initialization
	void Start () {
		starReset ();
	}


	public void starPlus(){
		if (step < 6) {
			step++;
			// Relights every star up to step with zero-length tweens, so arrStar needs at least
			// six entries. The sound is started again on each pass.
			for (int i = 0; i < step; i++) {
				TweenColor.Begin (arrStar [i], 0.0f, new Color (1f, 1f, 1f, 1f));
				GetComponent<AudioSource> ().Play ();
			}
			if (step == 6) {
				GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_05 ();
			}
		} 
	}

	public void starReset(){
		if (step < 6) {
			for (int i = 0; i < arrStar.Length; i++) {
				TweenColor.Begin (arrStar [i], 0.0f, new Color (1f, 1f, 1f, 0.3f));
				// The error sound plays only if some stars were lit, so the call from Start is
				// silent.
				if (step != 0) {
					errorAudio.Play ();
				}
			}
			step = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
