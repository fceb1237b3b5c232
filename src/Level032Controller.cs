/*
 * Drives the ship level through methods called from other objects. showShip2 plays ship2's sound,
 * shows its sprite and lets the tool react to shaking. showShip3 and showShip4 activate the later
 * ships, and showShip4 also hides ship2. showTool slides the tool to a fixed point and plays its
 * sound.
 */
using UnityEngine;

public class Level032Controller : MonoBehaviour {
	public  GameObject ship2;
	public  GameObject ship3;
	public  GameObject ship4;
	public  GameObject tool;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void showShip2(){
		ship2.GetComponent<AudioSource> ().Play ();
		ship2.GetComponent<SpriteRenderer> ().enabled = true;
		tool.GetComponent<ShakeListener> ().enabled = true;
	}
	public void showShip3(){
		ship3.SetActive (true);
		ship3.GetComponent<AudioSource> ().Play ();
	}
	public void showShip4(){
		ship4.SetActive (true);
		ship4.GetComponent<AudioSource> ().Play ();
		ship2.SetActive (false);
	}
	public void showTool(){
		// The tool keeps its own z during the half-second slide, so its draw order is unchanged.
		TweenPosition.Begin (tool, 0.5f, new Vector3 (-1.38f, -0.95f, tool.transform.position.z));
		toolAudioPlay ();
	}

	void toolAudioPlay(){
		tool.GetComponent<AudioSource> ().Play ();
	}
}
