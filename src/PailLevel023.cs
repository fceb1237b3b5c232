/*
 * Makes the pail draggable inside an optional area measured from its starting position, with
 * per-axis locks, and tweens it back on release. The offset between pointer and object is stored
 * on touch down, so the pail does not jump under the finger. Reaching the lowest allowed y plays
 * the water sound once per drag and, if the magnet sprite is being rendered, shows the key.
 * showMagnet works only while the pail sprite is enabled, and isTouch turns all touch handling
 * off.
 */
using UnityEngine;

public class PailLevel023 : MonoBehaviour
{

    public bool lockX;
    public bool lockY;

    public Vector2 dragAreaFrom;
    public Vector2 dragAreaTo;

    private Vector2 objectStartPos;
    private bool isLimited;

    private Vector3 touchDragStartPos;
    private Vector3 dragStartPos;
    
    public GameObject desk;
    public GameObject magnet;
    private bool audioRedy;
    public AudioSource audioWoter;
    public bool isTouch = true;

    public GameObject key;

    void Awake()
    {

        // Set in Awake, so the drag area stays anchored to the first position.
        objectStartPos = transform.position;
    }

    void OnTouchDown(Vector2 pos)
    {
        if (!isTouch)
            return;
        audioRedy = true;
        dragStartPos = gameObject.transform.position;
        
        // Object position minus the pointer's world position; adding it back in OnTouchDrag keeps
        // the grab point fixed.
        touchDragStartPos = dragStartPos- Camera.main.ScreenToWorldPoint(pos);
        isLimited = isLimit();
    }

    void OnTouchDrag(Vector2 pos)
    {
        if (!isTouch)
            return;
        if (GetComponent<Collider2D>().enabled)
        {
            Vector3 p = Camera.main.ScreenToWorldPoint(pos) + touchDragStartPos;

            // Bounds are offsets from objectStartPos, e.g. start y 2 with dragAreaFrom.y -3 and
            // dragAreaTo.y 0 keeps y between -1 and 2. If both corners are zero, there is no
            // limit.
            if (isLimited)
            {
                if (!lockX)
                {
                    p.x = Mathf.Clamp(p.x, objectStartPos.x + dragAreaFrom.x, objectStartPos.x + dragAreaTo.x);
                }
                if (!lockY)
                {
                    p.y = Mathf.Clamp(p.y, objectStartPos.y + dragAreaFrom.y, objectStartPos.y + dragAreaTo.y);
                }
            }

            // A locked axis stays at its touch-down value, whatever the clamp produced.
            if (lockX)
            {
                p.x = dragStartPos.x;
            }
            if (lockY)
            {
                p.y = dragStartPos.y;
            }

            transform.position = p; 
            // Exact equality is met when the clamp pins y to the lower edge of the area.
            if (p.y == objectStartPos.y + dragAreaFrom.y)
            {
                if (audioRedy)
                    audioWoter.Play();
                if (magnet.GetComponent<SpriteRenderer>().isVisible)
                {
                    showKey();
                }
                // Set back to true only by the next touch down, so the splash plays once per drag.
                audioRedy = false;
            }
        }
       
    }

    void OnTouchUp()
    {
        if (!isTouch)
            return;
        // Every release returns the pail to where this drag began.
        TweenPosition.Begin(gameObject, 0.2f, dragStartPos);
    }

    bool isLimit()
    {
        return dragAreaFrom != Vector2.zero || dragAreaTo != Vector2.zero;
    }
    
    public void showMagnet()
    {
        
        if (gameObject.GetComponent<SpriteRenderer>().enabled)
        {
            magnet.GetComponent<SpriteRenderer>().enabled = true;
            magnet.GetComponent<BoxCollider2D>().enabled = false;
            magnet.GetComponent<AudioSource>().Play();
            // Needs an entity active in the inventory; that entity is removed from it.
            GameObject.Find("Inventory").GetComponent<Inventory>().getActiveEntity().GetComponent<Entity>().removeFromInventory();
        }
        
        
    }
    public void showKey()
    {
        key.SetActive(true);
    }
    public void showPail()
    {
        gameObject.GetComponent<SpriteRenderer>().enabled = true; 
    }
}
