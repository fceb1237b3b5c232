/*
 * Runs a three-step tilt puzzle. Each tiltEath call plays a sound, fires "tilt", shrinks eath and
 * fades woter2 in. The third call makes eath vanish, shows woter2 fully, consumes the active
 * inventory item, starts round's animation, lights both lamps and opens the exit. Update keeps
 * woter2's sound looping once that third call has happened.
 */
using UnityEngine;

public class Level029Controller : MonoBehaviour
{
    public GameObject eath;
    public GameObject woter;
    public GameObject woter2;
    public GameObject round;
    public GameObject lamp1;
    public GameObject lamp2;

    /// <summary>
    /// Counts tiltEath calls. The value 3 is the finishing step.
    /// </summary>
    private int state;

    /// <summary>
    /// Holds woter2's target alpha. It starts at 0 and rises by 0.2 per tilt.
    /// </summary>
    private float alphaCanal;

	// Use this for initialization
	void Start () {
        state = 0;
        // A zero-length tween makes woter2 fully transparent right away.
        TweenColor.Begin(woter2, 0, new Color(1, 1, 1, 0));
	}
	
	// Update is called once per frame
	void Update () {
        playAydio();
	}

    public void tiltEath()
    {
        eath.GetComponent<AudioSource>().Play();
        eath.GetComponent<Animator>().SetTrigger("tilt");
        state++;
        alphaCanal += 0.2f;
        // Trace, assuming eath starts at scale 1: the first call gives scale 0.8 and alpha 0.2,
        // the second gives 0.6 and 0.4, and the third goes to scale 0 and alpha 1.
        if (state == 3)
        {
            TweenScale.Begin(eath, 0.5f, new Vector3(0, 0, 0));
            TweenColor.Begin(woter2, 0.5f, new Color(1, 1, 1, 1));
            // Whatever entity the inventory marks as active is removed, on the assumption that it
            // is the item used on eath.
            GameObject.Find("Inventory").GetComponent<Inventory>().getActiveEntity().GetComponent<Entity>().removeFromInventory();
            round.GetComponent<Animator>().enabled = true;
            lamp1.SetActive(true);
            lamp2.SetActive(true);
            GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
            woter.GetComponent<AudioSource>().Play();
        }
        else
        {
            // The next scale is based on the current localScale.x, so it drops by 0.2 each tilt. Z
            // stays at 1.
            float x = eath.transform.localScale.x - 0.2f;
            TweenScale.Begin(eath, 0.5f, new Vector3(x, x, 1));
            TweenColor.Begin(woter2, 0.5f, new Color(1, 1, 1, alphaCanal));
        }

    }

    public void playAydio()
    {
        // Called every frame from Update, this restarts woter2's clip whenever it stops once the
        // puzzle is solved.
        if (state >= 3 && !woter2.GetComponent<AudioSource>().isPlaying)
        {
            woter2.GetComponent<AudioSource>().Play();
        }
    }
}
