/*
 * Grows the hole 0.2 wider on X per showHole call and, on the third call, shows scorobey and turns
 * off the collider.
 */
using UnityEngine;

public class hole007 : MonoBehaviour {
	private int tapCount;
    public GameObject scorobey;
	// Use this for initialization
	void Start () {
		tapCount = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void showHole() {
	    // Counts 0 to 3 pass this test, so up to four calls grow the hole; the third is the one
	    // that reveals scorobey.
	    if (tapCount <= 3) {
	        tapCount ++;
	        GetComponent<SpriteRenderer>().enabled = true;
	        TweenScale.Begin(gameObject, 0.2f, new Vector3(
	        gameObject.transform.localScale.x + 0.2f, 
	        gameObject.transform.localScale.y, 
	        gameObject.transform.localScale.z));
	     
	        if (tapCount == 3) {
	            scorobey.SetActive(true);
	            gameObject.GetComponent<BoxCollider2D>().enabled = false;
	        }
	    }
	}
}
