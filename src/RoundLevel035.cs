/*
 * Rolls a ball with the device's tilt. Each physics step sets gravity from the device's y tilt and
 * pushes sideways by x tilt times speed. Entering the trigger named "StounFinish" opens the exit
 * and plays stoun's sound if it is not already playing. Half a second later the body is frozen and
 * stoun fires "hide".
 */
using UnityEngine;

public class RoundLevel035 : MonoBehaviour {
    GameObject stoun;
	public float speed = 100000;
	// Use this for initialization
	void Start () {
        stoun = GameObject.Find("stoun");
	}
	
    void FixedUpdate()
    {
        float x = Input.acceleration.x;
        float y = Input.acceleration.y;
        // gravityScale tracks the y tilt with its sign flipped: y of -1 gives 1, a normal downward
        // pull, while y of 0.5 gives -0.5, which pulls upward.
        gameObject.GetComponent<Rigidbody2D>().gravityScale = -y;
        // With the default speed of 100000, an x tilt of 0.1 adds a force of 10000 each physics
        // step.
        gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(x * speed, 0));
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "StounFinish")
        {
            GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
            Invoke("disableRigidbody", 0.5f);
            if(!stoun.GetComponent<AudioSource>().isPlaying){
                stoun.GetComponent<AudioSource>().Play();
            }
        }
    }

    private void disableRigidbody()
    {
        // Making the body kinematic stops the forces added in FixedUpdate from moving it any
        // further.
        gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
        stoun.GetComponent<Animator>().SetTrigger("hide");
    }

	// Update is called once per frame
	void Update () {
	
	}
}
