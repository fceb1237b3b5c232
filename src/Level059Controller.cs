/*
 * Win check for the balloon level. checkFinish returns as soon as any balloon is off its target;
 * otherwise it opens the exit, plays a sound, disables every balloon's collider and floats each
 * balloon up to y 6. With an empty array it opens the exit immediately.
 */
using UnityEngine;

public class Level059Controller : MonoBehaviour {

	public BalloonLevel059[] arrBaloon; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void checkFinish(){

		for (int i = 0; i < arrBaloon.Length; i++) {
			if (!arrBaloon [i].isCollide_WithTarget) {
				return;
			}
		}
		GameObject.Find ("Exit").GetComponent<Exit>().openDelayed_1();
		GetComponent<AudioSource> ().Play ();

		for (int i = 0; i < arrBaloon.Length; i++) {
			arrBaloon [i].GetComponent<BoxCollider2D> ().enabled = false;
			// The integer Random.Range gives -2, -1, 0 or 1, so subtracting it shifts x by +2, +1,
			// 0 or -1.
			TweenPosition.Begin (arrBaloon [i].gameObject,2.0f,new Vector3(arrBaloon [i].gameObject.transform.position.x-Random.Range(-2,2),6.0f,arrBaloon [i].gameObject.transform.position.z));
		}
	}
}
