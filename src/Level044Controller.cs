/*
 * Runs a timed strike; the eagle's call repeats every 3 or 4 seconds, since the integer Range
 * excludes 5. attackLeft and attackRight only trigger cobra animations. attackTop hides top and
 * lunges the cobra 1.5 units up. If the eagle's world x is between -0.5 and 0.5, the cobra
 * attaches under the eagle, and half a second later the eagle hides, the exit opens and this
 * object deactivates. Otherwise the cobra tweens back and top returns after 0.2 seconds.
 */
using UnityEngine;

public class Level044Controller : MonoBehaviour {
	public GameObject cobra;
	public GameObject eagle;
	public GameObject top;
	public AudioSource eagleAudio;
	public AudioSource snakeAudio;
	private Vector3 startPos;
	// Use this for initialization
	void Start () {
		startPos = cobra.transform.localPosition;	
		playAudioEagle();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void attackLeft(){
		cobra.GetComponent<Animator>().SetTrigger("left");
		snakeAudio.Play();
	}
	public void attackRight(){
		cobra.GetComponent<Animator>().SetTrigger("right");
		snakeAudio.Play();
	}

	public void attackTop(){
		top.SetActive(false);
		snakeAudio.Play();
		TweenPosition.Begin(cobra,0.1f,new Vector3(cobra.transform.localPosition.x,cobra.transform.localPosition.y+1.5f,cobra.transform.localPosition.z));
		if(eagle.transform.position.x > -0.5f && eagle.transform.position.x <0.5f){
			Invoke("setCobra",0.1f);
			eagleAudio.Play();
		}
		else
			Invoke("goTooStartPos",0.1f);
	}
	void setCobra(){
		cobra.transform.localPosition = new Vector3(eagle.transform.position.x,eagle.transform.position.y-1,eagle.transform.position.z);
		cobra.transform.parent = eagle.transform;
		Invoke("disableEagle",0.5f);
	}
	void activateTop(){
		top.SetActive(true);
	}
	void goTooStartPos(){
		TweenPosition.Begin(cobra,0.2f,startPos);
		Invoke("activateTop",0.2f);
	}
	void disableEagle () {
		eagle.SetActive(false);
		GameObject.Find("Exit").GetComponent<Exit>().open();
		gameObject.SetActive(false);

	}
	void playAudioEagle(){
		eagleAudio.Play();
		Invoke("playAudioEagle",Random.Range(3,5));
	}
}
