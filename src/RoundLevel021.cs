/*
 * A piece that rests at 0.9 scale. While touched, it grows to full size and its z drops by 0.01.
 * Trigger enter and exit with an object named box track whether it overlaps. Releasing while it
 * overlaps deactivates the piece and calls showPoint on the box's BoxLevel021. resetPoint puts it
 * back at its start position and scale.
 */
using UnityEngine;

public class RoundLevel021 : MonoBehaviour
{
    private bool isColliderWithBox;
    public GameObject box;
    private Vector3 startPos;
    private BoxLevel021 boxLevel021;
    // Use this for initialization
    void Start()
    {
        isColliderWithBox = false;
        startPos = gameObject.transform.position;
        boxLevel021 = box.GetComponent<BoxLevel021>();
        gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 1);
    }
	
    // Update is called once per frame
    void Update()
    {
	
    }

    void OnTouchDown()
    {
        gameObject.transform.localScale = new Vector3(1f, 1f, 1);
        GetComponent<AudioSource>().Play();
        gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z - 0.01f);
    }
    void OnTouchUp()
    {

        gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        // Only z goes back to its start value; x and y stay as they are.
        gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, startPos.z);
        // The flag reflects the last enter or exit event with the box, so the release counts only
        // while the piece is still overlapping.
        if (isColliderWithBox)
        {
            this.deactivate();
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "box")
        {
            isColliderWithBox = true;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "box")
        {
            isColliderWithBox = false;
        }
    }
    void OnTriggerStay2D(Collider2D coll)
    {
        
    }
    public void deactivate()
    {
        gameObject.SetActive(false);
        // Reached on a release over the box and also through any direct call to the public
        // deactivate.
        boxLevel021.showPoint();
        
    }
    public void resetPoint()
    {
        gameObject.SetActive(true);
        gameObject.transform.position = startPos;
        gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        
    }
}
