/*
 * Records which collider named with "point" currently overlaps this aim's trigger, so that a fire
 * button can ask what would be hit.
 */
using UnityEngine;

public class AimLevel056 : MonoBehaviour {
	private GameObject colidePoint;
	void Start () {
		colidePoint = null;
	}
	
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col) {
		if(col.gameObject.name.Contains ("point")){
			colidePoint = col.gameObject;
		}
	}

	void OnTriggerExit2D(Collider2D other) {
		// Any point-named collider leaving clears the reference, even if another point still
		// overlaps.
		if(other.gameObject.name.Contains ("point")){
			colidePoint = null;
		}
	}

	void OnTriggerStay2D(Collider2D coll) {
		
	}
	public GameObject getCollidePoint(){
		return colidePoint;
	}
}
