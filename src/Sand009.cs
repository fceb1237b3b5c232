/*
 * Lets the player brush sand away by dragging to uncover the dynamite. Each touch down places the
 * sand at world X 0. A horizontal drag moves it by a fifth of the finger's X change and lifts it
 * by a tenth of that change's size. When the sand passes X ±2 it vanishes and this object sinks:
 * by 0.3 while above Y −2, otherwise by 2, after which it switches off and shows both dynamite
 * sticks.
 */
using UnityEngine;

public class Sand009 : MonoBehaviour {
	public GameObject sand;
	Vector2 oldPos;
	public GameObject dinamit1;
	public GameObject dinamit2;
	public AudioSource sandAudio;
	
	void Start () {
		
	}
	
	void Update () {
	}
	
	void OnTouchDown(Vector2 pos) {
		sand.SetActive(true);
		sand.transform.position = new Vector3(0, 0, sand.transform.position.z);
		oldPos = pos;
	}
	
	void OnTouchUp() {
	}
	
	void OnTouchDrag(Vector2 pos) {
		if (sand.activeSelf) {
			sand.transform.position = new Vector3( sand.transform.position.x + (pos.x - oldPos.x)/5, 
											   	   sand.transform.position.y  + Mathf.Abs((pos.x - oldPos.x)/10), 
											       sand.transform.position.z);
		}
		oldPos = pos;
		if (Mathf.Abs(sand.transform.position.x) > 2 && sand.activeSelf) {
			sandAudio.Play();
			sand.SetActive(false);
		 	if (gameObject.transform.position.y > -2) {
			    TweenPosition.Begin(gameObject, 0.3f, new Vector3(gameObject.transform.position.x, 
			    							          gameObject.transform.position.y - 0.3f,
			    							          gameObject.transform.position.z));
			} else {
				TweenPosition.Begin(gameObject, 0.3f, new Vector3(gameObject.transform.position.x, 
			    							          gameObject.transform.position.y - 2,
			    							          gameObject.transform.position.z));
			    Invoke("disableObj", 0.3f);
			}
			
		}
	}
	
	void disableObj() {
		gameObject.SetActive(false);
	    dinamit1.SetActive(true);
	    dinamit2.SetActive(true);
	}
	
}
