/*
 * Clears four brushes only when the man stands far enough from the centre, and opens the exit once
 * all four are gone.
 */
using UnityEngine;

public class Level049Controller : MonoBehaviour {
	public GameObject brush1;
	public GameObject brush2;
	public GameObject brush3;
	public GameObject brush4;
	public GameObject sword;
	public GameObject man;
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void CheckFinish(){
		// The exit opens only after every one of the four brushes is inactive.
		if (!brush1.activeSelf && !brush2.activeSelf && !brush3.activeSelf && !brush4.activeSelf) {
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
		}
	}

	public void removeBrush1(){
		// A brush is cut only when the man's x is at least 2 from the centre, for example at x =
		// -2.5; at x = 1 he only plays his sound and the brush stays.
		if (Mathf.Abs(man.transform.position.x)>=2) {
			sword.GetComponent<AudioSource>().Play();
			brush1.SetActive(false);
		}else{
			man.GetComponent<AudioSource>().Play();
		}
		// The finish is checked after every attempt, whether it cut a brush or not.
		CheckFinish();
	}

	public void removeBrush2(){
		if (Mathf.Abs(man.transform.position.x)>=2) {
			sword.GetComponent<AudioSource>().Play();
			brush2.SetActive(false);
		}else{
			man.GetComponent<AudioSource>().Play();
		}
		CheckFinish();
	}

	public void removeBrush3(){
		if (Mathf.Abs(man.transform.position.x)>=2) {
			sword.GetComponent<AudioSource>().Play();
			brush3.SetActive(false);
		}else{
			man.GetComponent<AudioSource>().Play();
		}
		CheckFinish();
	}

	public void removeBrush4(){
		if (Mathf.Abs(man.transform.position.x)>=2) {
			sword.GetComponent<AudioSource>().Play();
			brush4.SetActive(false);
		}else{
			man.GetComponent<AudioSource>().Play();
		}
		CheckFinish();
	}
	public void manAttack(){
		man.GetComponent<AudioSource>().Play();
	}
}
