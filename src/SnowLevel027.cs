/*
 * Grows snowballs while the snow is dragged, one stage at a time, chosen by currentState, which
 * Level027Controller sets after each ball is placed. In stages 0, 1 and 2, each drag event adds
 * speed to the scale of round1, round2 or round3, activating the ball and playing its sound while
 * it grows. At the target scale of 1, 0.8 or 0.6, it enables the colliders of that ball and of r1,
 * r2 or r3, and sets the state to -1, which ignores drags until the next stage is set.
 */
using UnityEngine;

public class SnowLevel027 : MonoBehaviour {

    /// <summary>
    /// Added per drag event, not per second: from scale 0.5, round1 reaches 1 after about 50 events
    /// at 0.01.
    /// </summary>
    public float speed = 0.01f;
    public GameObject round1,round2,round3;
    public GameObject r1,r2,r3;
    public int currentState;
    
    void Start () {
	
	}
    void OnTouchDown(Vector2 pos)
    {
       
    }

    void OnTouchDrag(Vector2 pos)
    {
        if (currentState == 0)
        {
            if (!round1.activeSelf)
                round1.SetActive(true);
            // The size is checked before growing, so the colliders turn on one drag event after
            // the target is reached, and the scale can overshoot by up to speed.
            if (round1.transform.localScale.x >= 1)
            {
                round1.GetComponent<BoxCollider2D>().enabled = true;
                r1.GetComponent<BoxCollider2D>().enabled = true;
                // The branches are not else-linked; setting -1 here also keeps the later branches
                // in this call from running.
                currentState = -1;
            }
            else
            {
                float size = round1.transform.localScale.x + speed;
                round1.transform.localScale = new Vector3(size, size, 1);
                if (!round1.GetComponent<AudioSource>().isPlaying)
                 round1.GetComponent<AudioSource>().Play();
            }
        }

        if (currentState == 1)
        {
            if (!round2.activeSelf)
               round2.SetActive(true);
            if (round2.transform.localScale.x >= 0.8f)
            {
                round2.GetComponent<BoxCollider2D>().enabled = true;
                r2.GetComponent<BoxCollider2D>().enabled = true;
                currentState = -1;
            }
            else
            {
                float size = round2.transform.localScale.x + speed;
                round2.transform.localScale = new Vector3(size, size, 1);

                if (!round2.GetComponent<AudioSource>().isPlaying)
                    round2.GetComponent<AudioSource>().Play();
            }
        }

        if (currentState == 2)
        {
            if (!round3.activeSelf)
                round3.SetActive(true);
            if (round3.transform.localScale.x >= 0.6f)
            {
                round3.GetComponent<BoxCollider2D>().enabled = true;
                r3.GetComponent<BoxCollider2D>().enabled = true;
                currentState = -1;
            }
            else
            {
                float size = round3.transform.localScale.x + speed;
                round3.transform.localScale = new Vector3(size, size, 1);

                if (!round3.GetComponent<AudioSource>().isPlaying)
                    round3.GetComponent<AudioSource>().Play();
            }
        }
    }
    /// <summary>
    /// Called by Level027Controller once the third ball is placed.
    /// </summary>
    public void disableObj()
    {
        gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update () {
	
	}
}
