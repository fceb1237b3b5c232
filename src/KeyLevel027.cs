/*
 * On touch down, slides snowMan to x -4.5 while scaling it to 0.9 over two seconds, and enables
 * the BoxCollider2D of the object named Items.
 */
using UnityEngine;

public class KeyLevel027 : MonoBehaviour {

    public GameObject snowMan,items;
	void Start () {
	    // Replaces any value set in the inspector with the scene object named Items.
	    items = GameObject.Find("Items");
	}
    
    // Update is called once per frame
    void Update () {
	
	}
    void OnTouchDown(Vector2 pos)
    {
        TweenPosition.Begin(snowMan, 2f, new Vector3(-4.5f, snowMan.transform.position.y,snowMan.transform.position.z));
        TweenScale.Begin(snowMan, 2f, new Vector3(0.9f,0.9f,1));
        items.GetComponent<BoxCollider2D>().enabled = true;
    }
}
