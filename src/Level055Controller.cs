/*
 * A touch starts an animation and a magic sound that plays seven times.
 */
using UnityEngine;

public class Level055Controller : MonoBehaviour {
	public AudioSource audioMagik;
	int step;
	
	void Start(){

	}   

	void Update(){
	
	}

	void OnTouchDown(Vector2 pos) {
		// step starts at 0, so a touch during the run is ignored.
		if(step==0){
			GetComponent<Animator>().SetTrigger("go");	
			audioPlay();
		}
	}

	void audioPlay(){
		// Calls 1 to 7 raise step to 7, playing once every 0.5 seconds; the eighth call stops the
		// sound and sets step back to 0.
		if(step<7){
			step++; 
			audioMagik.Play();
			Invoke ("audioPlay", 0.5f);
		}else{
			step = 0;
			audioMagik.Stop();
		}
	}

}
