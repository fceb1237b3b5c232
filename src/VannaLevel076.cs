/*
 * Forwards a touch release on this object to the controller's hideProbirka, which acts only at
 * step 4.
 */
using UnityEngine;

public class VannaLevel076 : MonoBehaviour {

	private Level076Controller controller;

	// Use this for initialization
	void Start () {
		controller = GameObject.Find ("Items").GetComponent<Level076Controller> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchUp ()
	{
		controller.hideProbirka ();
	}
}
