/*
 * Rings the bell on touch. While the level listener's state is below 1, it only plays the girl's
 * scared sound one second later. Otherwise it triggers the girl's animation and enables milk2's
 * collider through Level010Listener.
 */
using UnityEngine;

public class BellLevel010 : MonoBehaviour {
    public GameObject girl;
    private Level010Listener levelListener;
	// Use this for initialization
	void Start () {
        levelListener = GameObject.Find("Items").GetComponent<Level010Listener>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    void OnTouchDown(Vector2 pos) {
        if(levelListener.getState() < 1) {
            Invoke("imScared", 1f);
        } else {
            girl.GetComponent<Animator>().SetTrigger("go_girl");
            levelListener.colliderMilk2Enable();
        }

        gameObject.GetComponent<Animator>().SetTrigger("bell");
         gameObject.GetComponent<AudioSource>().Play();
    }
    
    private void imScared() {
        girl.GetComponent<AudioSource>().Play();
    }
}
