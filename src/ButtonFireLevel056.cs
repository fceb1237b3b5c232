/*
 * Fires the pistol and counts hits on targets that overlap the aim; after twelve hits it opens the
 * exit and moves the body away.
 */
using UnityEngine;

public class ButtonFireLevel056 : MonoBehaviour {
	public GameObject pistol;
	public GameObject body;

	public AimLevel056 aim;

	public AudioSource audioCoin;
	public int step;
	void Start () {
		step = 0;
	}
	
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos){
		TweenScale.Begin (gameObject,0.2f,new Vector3(0.8f,0.8f,0.8f));
		pistol.GetComponent<AudioSource>().Play();
		// The recoil tilts the pistol to 5 degrees in 0.05 seconds, and goToStartPosition then
		// rotates it back over 0.1 seconds.
		TweenRotation.Begin (pistol,0.05f,Quaternion.Euler(new Vector3(0,0,5)));
		Invoke("goToStartPosition",0.05f);
		// Only a point overlapping the aim at this moment counts as a hit.
		GameObject obj = aim.getCollidePoint();
		if(obj!=null){
			obj.GetComponent<PointLevel054>().removePoint();
			audioCoin.Play();
			step++;
			// The check is for exactly 12, so the exit opens once, on the twelfth hit.
			if(step==12){
				GameObject.Find ("Exit").GetComponent<Exit>().openDelayed_1 ();
				Invoke ("hideBody",0.5f);
			}
		}
	}

	void hideBody(){
		TweenPosition.Begin (body, 0.5f, new Vector3 (body.transform.position.x,body.transform.position.y+3,body.transform.position.z));
	}

	void OnTouchDrag(Vector2 pos) {

	}
	void OnTouchUp(){
		TweenScale.Begin (gameObject,0.2f,new Vector3(1f,1f,1f));
	}

	void goToStartPosition(){
		TweenRotation.Begin (pistol,0.1f,Quaternion.Euler(new Vector3(0,0,0)));
	}
}
