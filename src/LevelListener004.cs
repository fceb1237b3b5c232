/*
 * Hides the three rope objects at start, and showRope reveals them. goCamel works only once the
 * rope is active: it cracks the whip, starts the goCamel animation, activates the door and
 * schedules the fill and moving sounds at 2.9 s and 3.3 s.
 */
using UnityEngine;

public class LevelListener004 : MonoBehaviour {
    
    public GameObject ropeCamel;
    public GameObject ropeStatue;
    public GameObject rope;
    public GameObject door;
    public AudioSource movingSound;
    public AudioSource fillSound;
    public AudioSource soundWhip;
    
	// Use this for initialization
	void Start () {
	    ropeCamel.SetActive(false);
	    rope.SetActive(false);
        ropeStatue.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    public void showRope() {
       ropeCamel.SetActive(true);
       rope.SetActive(true);
       ropeStatue.SetActive(true);
    }
    
    public void goCamel() {      
       if (rope.activeSelf) {
           soundWhip.Play();
           gameObject.GetComponent<Animator>().SetTrigger("goCamel");
           Invoke("playFill", 2.9f);
           Invoke("playMoving", 3.3f);
           
           // The door becomes active at once, not after the sound delays.
           door.SetActive(true);
           
       }
    }
    
    public void playMoving() {
    movingSound.Play();
    }
    
    public void playFill() {
      fillSound.Play();
     }
}
