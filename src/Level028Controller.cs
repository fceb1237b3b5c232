/*
 * Plays the show animation on start. Showing either math sprite plays a sound, opens the exit
 * through openDelayed_2 and triggers the hide animation two seconds later.
 */
using UnityEngine;

public class Level028Controller : MonoBehaviour
{
    public GameObject math,math2;
	void Start () {
        GetComponent<Animator>().SetTrigger("show");
    } 
    void Update () {
	}
	public void showMath(){
	    math.GetComponent<SpriteRenderer>().enabled = true;
		Invoke("hide", 2);
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_2();
        GetComponent<AudioSource>().Play();
	}
		public void showMath2(){
	    math2.GetComponent<SpriteRenderer>().enabled = true;
		Invoke("hide", 2);
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_2();
	    GetComponent<AudioSource>().Play();
	}
	void hide(){
		GetComponent<Animator>().SetTrigger("hide");
	}
}
