/*
 * A lever that, once shown, spins a set of stars on release and raises a door step by step.
 * Pressing resets all four stars' rotation. Releasing spins stars 1 to 3; when rope4 is active and
 * stretched to at least 0.7 on X, it also spins star4 and tweens the door up 0.5. Once the door's
 * local Y is above 3.5, the lever activates door2 and turns off its own collider.
 */
using UnityEngine;

public class Lever006 : MonoBehaviour
{
    
    public AudioSource ropeSource;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject rope4;
    public GameObject door;
    public GameObject door2;
	
	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    public void showLever() {
        GetComponent<SpriteRenderer>().enabled = true;
    }
    
    void OnTouchDown(Vector2 pos) {
		// Both handlers check the sprite, so the lever ignores touches until showLever has enabled
		// it.
		if(GetComponent<SpriteRenderer>().enabled) {
			ropeSource.Play();
	        gameObject.GetComponent<Animator>().SetTrigger("touchDown");
	        reset();
		}
    }
    
     void OnTouchUp() {
     	if(GetComponent<SpriteRenderer>().enabled) {
	        gameObject.GetComponent<Animator>().SetTrigger("touchUp");
	        TweenRotation.Begin(star1, 1f, Quaternion.Euler(new Vector3(0f, 0f, 359f)));
			TweenRotation.Begin(star2, 1f, Quaternion.Euler(new Vector3(0f, 0f, 359f)));
			TweenRotation.Begin(star3, 1f, Quaternion.Euler(new Vector3(0f, 0f, 359f)));
			if(rope4.activeSelf) {
				if (rope4.transform.localScale.x >= 0.7f) {
				     ropeSource.Play();
					 TweenRotation.Begin(star4, 1f, Quaternion.Euler(new Vector3(0f, 0f, 359f))); 
		             TweenPosition.Begin(door, 1f, new Vector3(door.transform.localPosition.x, door.transform.localPosition.y + 0.5f, door.transform.localPosition.z));
				 }
			}
			
			if (door.transform.localPosition.y > 3.5f) {
				GetComponent<AudioSource>().Play();
				door2.SetActive(true);
				// With the collider disabled, no further touches reach the lever.
				gameObject.GetComponent<BoxCollider2D>().enabled = false;
			}
     	}
    }
    
    private void reset () {
		star1.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f,0f));
		star2.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f,0f));
		star3.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f,0f));
		star4.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f,0f));
    }
}
