/*
 * Runs the cat-and-mouse level. While the mouse is outside the inventory, it flips the mouse back
 * and forth on a frame count. haveMouse sets state to 1, which gates the bell here and in
 * BellLevel010. showMilk2 then brings in the second cat, removes the first and opens Exit.
 */
using UnityEngine;

public class Level010Listener : MonoBehaviour {
    public GameObject mouse;
    public GameObject cat1;
    public GameObject bell;
    public GameObject girl;
    public GameObject milk2;
    public GameObject cat2;
    public GameObject plac;
    
    private Entity mouseEntity;
    private int timer;
    public int maxTime = 30;
    private int state;
	// Use this for initialization
	void Start () {
	    mouseEntity = mouse.GetComponent<Entity>();
	    state = 0;
	}
	
	// Update is called once per frame
	void Update () {
	     if (!mouseEntity.IsInInventory) {
	        // The count is in frames: timer starts at 0 and is checked before it is incremented,
	        // so with maxTime 30 the first flip comes on the 31st frame and later ones every 30
	        // frames.
	        if (timer >= maxTime) {
	            mouse.GetComponent<AudioSource>().Play();
	            // Negating localPosition.x and localScale.x moves the mouse to the mirrored spot
	            // and faces it the other way.
	            mouse.transform.localPosition = new Vector3(-1f*mouse.transform.localPosition.x, mouse.transform.localPosition.y, mouse.transform.localPosition.z);
	            mouse.transform.localScale = new Vector3(-1f*mouse.transform.localScale.x, mouse.transform.localScale.y, mouse.transform.localScale.z);
	            timer = 0;
	        }
	        timer ++;
	     }
	}
	
	public void haveMouse () {
	   cat1.GetComponent<Animator>().SetTrigger("have_mouse");
	   cat1.GetComponent<AudioSource>().Play();
	   state = 1;
	}
	
	public void is_bell() {
	   if (state == 1) {
	       bell.GetComponent<Animator>().SetTrigger("bell");
	       bell.GetComponent<AudioSource>().Play();
	   }
	}
	
	public int getState () {
	    return state;
	}
	
	public void colliderMilk2Enable() {
	     milk2.GetComponent<BoxCollider2D>().enabled = true;
	}
	
	public void showMilk2() {
	    milk2.GetComponent<SpriteRenderer>().enabled = true;
	    Invoke("showCat2", 1f);
	}
	
	private void showCat2 () {
	    milk2.GetComponent<Collider2D>().enabled = false;
	    cat2.GetComponent<SpriteRenderer>().enabled = true;
	    cat2.GetComponent<Animator>().SetTrigger("go_cat");
	    cat2.GetComponent<AudioSource>().Play();
	    cat1.SetActive(false);
	    Invoke("removePlac", 1f);
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_2();
	}
	
	private void removePlac () {
	    plac.GetComponent<Animator>().SetTrigger("go_plac");
	}
}
