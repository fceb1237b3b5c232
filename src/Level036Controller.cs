/*
 * Runs the crow shell game on a timed chain of Invoke calls. About 2 s after Start, a random crow
 * takes the key while it fades out. At 1 s all crows fly, and 6.2 s later their slots are shuffled
 * and they tween there. One second after that, keyEnable makes the key and the other crows
 * touchable. Touching the key calls finishAnim, and a wrong crow reloads the scene through
 * Crow036.
 */
using UnityEngine;

public class Level036Controller : MonoBehaviour {
    public Crow036[] arrCrow;
    public GameObject key;
    /// <summary>
    /// Holds the three slot positions the crows are shuffled among. Index i is where crow i goes.
    /// </summary>
    Vector3[] arrPos;
    int currentKeyCrow;

	// Use this for initialization
	void Start () {
        // The slots are read from crows 0 to 2, so arrCrow needs at least three entries.
        arrPos = new Vector3[3];
        arrPos[0] = arrCrow[0].gameObject.transform.position;
        arrPos[1] = arrCrow[1].gameObject.transform.position;
        arrPos[2] = arrCrow[2].gameObject.transform.position;
        Invoke("crowSetKey", 2);
        // The key stays untouchable until keyEnable, after the shuffle.
        key.GetComponent<BoxCollider2D>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void crowSetKey()
    {
        // The integer form of Random.Range excludes the upper bound, so the result is 0, 1 or 2.
        currentKeyCrow = Random.Range(0, 3);
        arrCrow[currentKeyCrow].setKey();
        TweenPosition.Begin(key, 0.5f, arrCrow[currentKeyCrow].gameObject.transform.position);
        TweenColor.Begin(key, 0.5f, new Color(1, 1, 1, 0));
        // Invoke cannot pass arguments, so each crow index has its own setKeyToCrow method.
        if(currentKeyCrow == 0){
            Invoke("setKeyToCrow1", 0.6f);
        }
        if(currentKeyCrow == 1){
            Invoke("setKeyToCrow2", 0.6f);
        }
        if(currentKeyCrow == 2){
            Invoke("setKeyToCrow3", 0.6f);
        }
        // The fly call comes 1 s in, after the 0.6 s parenting, so the key is already a child of
        // its crow when the crows move.
        Invoke("flyCrows", 1);
    }

    void flyCrows()
    {
        for (int i = 0; i < arrCrow.Length; i++)
        {
            arrCrow[i].setFly();
        }
        Invoke("goTooStartPosition", 6.2f);
    }

    private void goTooStartPosition()
    {
        // Each pass swaps one neighbouring pair. Two passes can cancel out, for example picking 0
        // twice, which leaves the order unchanged.
        for (int j = 0; j < 2; j++)
		{
		    mixArrPos();
		}
        for (int i = 0; i < arrCrow.Length; i++)
        {
            arrCrow[i].gameObject.GetComponent<Animator>().SetTrigger("still");
            // The Animator is disabled so animation does not override the position tween.
            arrCrow[i].gameObject.GetComponent<Animator>().enabled = false;
            // The key moves with crow i because it is still parented to it.
            TweenPosition.Begin(arrCrow[i].gameObject, 1, arrPos[i]);
        }
        // The 1 s delay matches the 1 s position tween.
        Invoke("keyEnable", 1);
    }

    private void mixArrPos()
    {
        int prob = Random.Range(0, 3);
        Vector3 vect = arrPos[prob];
        // Picking 2 has no next slot, so nothing changes. Picking 1 on [A,B,C] gives [A,C,B].
        if (prob < 2)
        {
            arrPos[prob] = arrPos[prob + 1];
            arrPos[prob + 1] = vect;
        }
    }

    public void setKeyToCrow1()
    {
        key.transform.parent = arrCrow[0].transform;
        key.transform.position = arrCrow[0].gameObject.transform.position;
        for (int i = 0; i < arrCrow.Length; i++)
		{
            arrCrow[i].gameObject.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    public void setKeyToCrow2()
    {
        key.transform.parent = arrCrow[1].transform;
        key.transform.position = arrCrow[1].gameObject.transform.position;
        for (int i = 0; i < arrCrow.Length; i++)
		{
            arrCrow[i].gameObject.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    public void setKeyToCrow3()
    {
        key.transform.parent = arrCrow[2].transform;
        key.transform.position = arrCrow[2].gameObject.transform.position;
        for (int i = 0; i < arrCrow.Length; i++)
		{
            arrCrow[i].gameObject.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    void keyEnable()
    {
        key.GetComponent<BoxCollider2D>().enabled = true;
        for (int i = 0; i < arrCrow.Length; i++)
		{
            // The key crow's collider stays off, leaving touches on its spot to the key's own
            // collider.
            if (currentKeyCrow != i)
            {
                arrCrow[i].gameObject.GetComponent<BoxCollider2D>().enabled = true;
            }
            arrCrow[i].gameObject.GetComponent<Animator>().enabled = false;
            arrCrow[i].setStill();
        }
    }

    /// <summary>
    /// All crows are made untouchable and shown flying, and this object's Animator plays "finish".
    /// </summary>
    public void finishAnim()
    {
        for (int i = 0; i < arrCrow.Length; i++)
        {
            arrCrow[i].gameObject.GetComponent<BoxCollider2D>().enabled = false;
            arrCrow[i].gameObject.GetComponent<Animator>().enabled = false;
            arrCrow[i].setFly();
        }
        gameObject.GetComponent<Animator>().enabled = true;
        gameObject.GetComponent<Animator>().SetTrigger("finish");
    }

    public void openDoor()
    {
        // Disabling this collider first stops a second touch from calling open again.
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("Exit").GetComponent<Exit>().open();
    }
}
