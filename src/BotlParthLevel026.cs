/*
 * Shows sun2 while this object overlaps a collider named "sun", and counts physics steps of that
 * contact while par is active. Once the count reaches maxTime, par is swapped for flame and ash,
 * and grass and flame fade out. Leaving the sun resets the count and hides sun2. A touch release
 * drops the object to y -1.5 and plays its own sound when the 0.2 s tween ends.
 */
using UnityEngine;

public class BotlParthLevel026 : MonoBehaviour {

    public GameObject sun2,par,flame,ash,grass;
    public int maxTime = 200;
    /// <summary>
    /// Counts OnTriggerStay2D calls, not seconds, and goes back to zero in OnTriggerExit2D.
    /// </summary>
    private int time;
    
    void Start () {
	    
	}
    void OnTouchUp(){
         TweenPosition.Begin(gameObject,0.2f, new Vector3(gameObject.transform.position.x,-1.5f,gameObject.transform.position.z));
          Invoke("click", 0.2f);
    }
    // Update is called once per frame
    void Update () {
	
		}
		
		void OnTriggerEnter2D(Collider2D col)
    {
           if(col.gameObject.name == "sun"){
               sun2.SetActive(true);
               // par fades in over 2 s on entry and out over 0.5 s on exit, so it only shows while
               // the sun is overlapping.
               if(par.activeSelf)
                TweenColor.Begin(par,2f, new Color(1, 1, 1, 1f));
           }

    }
     void OnTriggerStay2D(Collider2D col)
    {
       if (col.gameObject.name == "sun" && par.activeSelf)
       {
           time++;
           // Turning par off at the threshold makes the activeSelf check fail on the next step, so
           // the burn runs once.
           if (time >= maxTime)
           {
               par.SetActive(false);
               flame.SetActive(true);
               flame.GetComponent<AudioSource>().Play();
               TweenColor.Begin(grass, 1f, new Color(1, 1, 1, 0f));
               TweenColor.Begin(flame, 2f, new Color(1, 1, 1, 0f));
               ash.SetActive(true);
           }

       }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        
        if (other.gameObject.name == "sun")
        {
            time = 0;
            sun2.SetActive(false);
            if (par.activeSelf)
                TweenColor.Begin(par, 0.5f, new Color(1, 1, 1, 0f));
        }
    }
    void click()
    {
        GetComponent<AudioSource>().Play();
    }
}
