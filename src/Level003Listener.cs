/*
 * Keeps the mummy groaning at random intervals until it burns. fireMummy works only while the
 * torch flame is active: it shows every fire object at full opacity. After 2 s the mummy, hands
 * and fires fade over 0.5 s, the particles go off and the mummy is deactivated at 0.6 s, while
 * Exit opens at 2.5 s.
 */
using UnityEngine;

public class Level003Listener : MonoBehaviour {

    public GameObject[] fire;
    public GameObject hand1;
    public GameObject hand2;
    public GameObject torchFire;
    public GameObject particle1;
    public GameObject particle2;
    public GameObject particle3;

    // Use this for initialization
    void Start () {
        foreach (GameObject obj in fire) {
            obj.SetActive(false);
        }
        playMummySound();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    
    public void fireMummy() {
        if (torchFire.activeSelf) {
            GameObject.Find("torch").GetComponent<AudioSource>().Play();
            GameObject.Find("sound_mummy").GetComponent<AudioSource>().Play();
            
            foreach (GameObject obj in fire) {
                obj.SetActive(true);
                // Alpha is set to 1 here; hideMummy later fades it to 0.
                obj.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            }               
            Invoke("hideMummy", 2f);       
            GameObject.Find("Exit").GetComponent<Exit>().openDelayed(2.5f);
        }
    }
    
    private void hideMummy() {
        TweenColor.Begin(gameObject, 0.5f, new Color(1f, 1f, 1f, 0f));
        TweenColor.Begin(hand1, 0.5f, new Color(1f, 1f, 1f, 0f));
        TweenColor.Begin(hand2, 0.5f, new Color(1f, 1f, 1f, 0f));
        foreach (GameObject obj in fire) {
             TweenColor.Begin(obj, 0.5f, new Color(1f, 1f, 1f, 0f));
        }  
        particle1.SetActive(false);
        particle2.SetActive(false);
        particle3.SetActive(false);  
             
        // 0.6 s lands just after the 0.5 s fades end.
        Invoke("offMummy", 0.6f);
    }
    
    private void offMummy() {
        gameObject.SetActive(false);
    }
    
    private void playMummySound() {
        if (gameObject.activeSelf ) {
           gameObject.GetComponent<AudioSource>().Play();
           // With int arguments Random.Range excludes the max, so the next groan comes 3 to 9
           // whole seconds later; the activeSelf check ends the chain once the mummy is switched
           // off.
           Invoke("playMummySound", Random.Range(3, 10));
        }
    }
}
