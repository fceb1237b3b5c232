/*
 * Turns off the BoxCollider2D on obj1 and on obj2 when this object receives a touch down; both
 * need that component.
 */
using UnityEngine;

public class DisableOtherVariant028 : MonoBehaviour {

    public GameObject obj1, obj2;

	void Start () {
	
	}
    
    // Update is called once per frame
    void Update () {
	
	}
    void OnTouchDown(Vector2 pos)
    {
        obj1.GetComponent<BoxCollider2D>().enabled = false;
        obj2.GetComponent<BoxCollider2D>().enabled = false;
    }
}
