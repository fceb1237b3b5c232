/*
 * Handles a touch on one numbered point: it shows the highlight, shrinks the point slightly and
 * passes the digit that ends its object name to the parent Level020Controller.
 */
using UnityEngine;

public class PointLevel020 : MonoBehaviour {
	public GameObject point2 ;

	void Start () {
		point2.SetActive(false);
	}
	
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos) {
		GetComponentInParent<AudioSource>().Play();
		gameObject.transform.localScale = new Vector3(0.95f,0.95f,0.95f) ;
		point2.SetActive(true);
		GetComponentInParent<Level020Controller>().drawLine(int.Parse( gameObject.name.Substring(gameObject.name.Length-1)));
	}

	public void deselect(){
		gameObject.transform.localScale = new Vector3(1f,1f,1f);

		point2.SetActive(false);
	}
}
