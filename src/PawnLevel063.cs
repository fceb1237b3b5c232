using UnityEngine;

public class PawnLevel063 : MonoBehaviour {

	public int pownTipe;
	public int currentPos;
	public Vector3 startPos;
	private Level063Controller controller;
	// Use this for initialization
	void Start () {
		startPos = gameObject.transform.position;
		controller = GameObject.Find ("Items").GetComponent<Level063Controller>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos){
		controller.goPown (this);
	}
}
