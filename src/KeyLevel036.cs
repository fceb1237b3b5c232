/*
 * Controls the key in the crow level. Start records the key's position and the "Items" object.
 * goStartPosition reparents the key to Items, makes it opaque and tweens it back to that position.
 * Touching the key does the same without moving it and starts the level's finish animation.
 */
using UnityEngine;

public class KeyLevel036 : MonoBehaviour {
    public Vector3 startPos;
    GameObject items;
	// Use this for initialization
	void Start () {
        startPos = gameObject.transform.position;
        items = GameObject.Find("Items");
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void goStartPosition()
    {
        // The key is parented to a crow while hidden, so it has to be detached first or it would
        // keep following that crow.
        gameObject.transform.parent = items.transform;
        TweenColor.Begin(gameObject, 0.1f, new Color(1, 1, 1, 1));
        TweenPosition.Begin(gameObject, 0.5f, startPos);
    }

    void OnTouchDown(Vector2 pos) {
        // The pickup sound plays only while the key is not already in the inventory.
        if(!gameObject.GetComponent<Entity>().IsInInventory)
            GetComponent<AudioSource>().Play();
        gameObject.transform.parent = items.transform;
        TweenColor.Begin(gameObject, 0.1f, new Color(1, 1, 1, 1));
        items.GetComponent<Level036Controller>().finishAnim();
    }
}
