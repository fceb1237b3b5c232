/*
 * When an object named "pail2" enters this trigger while the pail holds woter, the woter moves
 * from the pail to the controller.
 */
using UnityEngine;

public class test_tube_Level074 : MonoBehaviour {

	public PailLevel074 pail;
	public Level074Controller controller;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col) 
	{
		if (col.gameObject.name == "pail2" && pail.isWoterActiveSelf ()) {
			pail.removeWoter ();
			controller.addWoter ();
		}
	}
}
