using UnityEngine;

public class Level064Controller : MonoBehaviour {

	public GameObject cat;
	public GameObject rope;
	public GameObject rope2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void activateRopeCat(){
		rope.GetComponent<Entity> ().clickToPickUpTurnOn ();
		cat.SetActive (true);
		GetComponent<AudioSource> ().Play ();
	}

	public void showRope(){
		rope2.SetActive (true);
		GetComponent<AudioSource> ().Play ();
	}
}
