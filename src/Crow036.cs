/*
 * Runs one crow in the shell-game level. Start finds the Level036Controller on "Items" and the
 * key, then starts a caw loop. setKey, setStill and setFly each show exactly one of the three
 * state objects, and setFly also starts the Animator's "fly" trigger. Touching a crow sends the
 * key back to its start position and reloads the scene half a second later.
 */
using UnityEngine;

public class Crow036 : MonoBehaviour {
    public GameObject state1;
    public GameObject state2;
    public GameObject state3;
    
    Level036Controller controller;
    int currentProb;
    KeyLevel036 key;

    // Use this for initialization
	void Start () {
        currentProb = 0;
        controller = GameObject.Find("Items").GetComponent<Level036Controller>();
        key = GameObject.Find("key").GetComponent<KeyLevel036>();
        audioPlay();
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void setKey()
    {
        state1.SetActive(false);
        state3.SetActive(false);
        state2.SetActive(true);
    }

    public void setStill()
    {
        state1.SetActive(true);
        state2.SetActive(false);
        state3.SetActive(false);
    }

    public void setFly()
    {
        state2.SetActive(false);
        state1.SetActive(false);
        state3.SetActive(true);
        // The Animator is turned back on here because Level036Controller turns it off before
        // tweening crows, so their animation cannot override the tweened positions.
        gameObject.GetComponent<Animator>().enabled = true;
        gameObject.GetComponent<Animator>().SetTrigger("fly");
    }

    void OnTouchDown(Vector2 pos) {
        GetComponent<AudioSource>().Play();
        key.goStartPosition();
        // The 0.5 s delay matches the key's return tween, so the key is seen going back before the
        // reload.
        Invoke("CrowSetKey", 0.5f);
    }

    private void CrowSetKey()
    {
        // Reloading the scene restarts the whole level, including the controller's shuffle.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void audioPlay()
    {
        GetComponent<AudioSource>().Play();
        // Each call schedules the next one 1 to 4 seconds later, so the caw repeats at random
        // intervals for as long as the crow exists.
        Invoke("audioPlay", Random.Range(1f, 4f));
    }
}
