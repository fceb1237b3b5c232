/*
 * Drops the bottle to y -1.5 on touch release. If it meets an object named "stone" during that
 * drop, it shows part, plays the shared glass break sound and deactivates itself.
 */
using UnityEngine;

public class BottleLevel026 : MonoBehaviour {

    private AudioSource audioBreac;
    /// <summary>
    /// Set by OnTouchUp and cleared by click 0.2 s later, so only a stone hit during the drop
    /// breaks the bottle.
    /// </summary>
    private bool isTouchid;
    public GameObject part;
    void Start () {
	    // Needs an object named glass_break_audio with an AudioSource in the scene when Start
	    // runs.
	    audioBreac = GameObject.Find("glass_break_audio").GetComponent<AudioSource>();
	}
    void OnTouchUp()
    {
        TweenPosition.Begin(gameObject, 0.2f, new Vector3(gameObject.transform.position.x, -1.5f, gameObject.transform.position.z));
        Invoke("click", 0.2f);
        isTouchid = true;
    }
    // Update is called once per frame
    void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (isTouchid && col.gameObject.name == "stone")
        {
            part.SetActive(true);
            audioBreac.Play();
            gameObject.SetActive(false);
            
        }
        
    }
    void click()
    {
        isTouchid = false;
        GetComponent<AudioSource>().Play();
    }
}
