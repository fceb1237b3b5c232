/*
 * The plane target. While its x is between -0.8 and 0.8, every frame asks Rocket2Level061 to fire
 * at the tank, and that call does nothing while a shot is already in flight. Fire shows and fades
 * the flames, fades the plane and triggers the "fire" animation. Three seconds later, resetAnim
 * puts the plane back at its start, restores both colors, hides the flames and triggers "fire"
 * again.
 */
using UnityEngine;

public class PlaneLevel061 : MonoBehaviour {

	public GameObject firePlane;
	public GameObject rocket2;

	private Vector3 startPos;
	private float currentX;
	private Rocket2Level061 rocket2Component;
	// Use this for initialization
	void Start () {
		startPos = gameObject.transform.position;
		rocket2Component = rocket2.GetComponent<Rocket2Level061> ();
	}
	
	// Update is called once per frame
	void Update () {
		currentX = gameObject.transform.position.x;
		if (currentX > -0.8f && currentX < 0.8f) {
			// Called every frame inside the window; the rocket's isFire flag stops a shot from
			// restarting.
			rocket2Component.fire ();
		}
	}

	public void resetPlane(){
		Invoke ("resetAnim",3.0f);
	}

	public void Fire(){
		firePlane.SetActive (true);
		TweenColor.Begin (firePlane,1.0f,new Color(1f,1f,1f,0f));
		// The plane fades over 0.5 s, while the flames fade over 1 s.
		TweenColor.Begin (gameObject,0.5f,new Color(1f,1f,1f,0));
		firePlane.GetComponent<AudioSource> ().Play ();
		resetPlane ();
		gameObject.GetComponent<Animator> ().SetTrigger ("fire");
	}

	void resetAnim(){
		// Restores the position saved at Start.
		gameObject.transform.position = startPos;
		TweenColor.Begin (firePlane,0.0f,new Color(1f,1f,1f,1.0f));
		TweenColor.Begin (gameObject,0.0f,new Color(1f,1f,1f,1));
		firePlane.SetActive (false);
		gameObject.GetComponent<Animator> ().SetTrigger ("fire");
	}
}
