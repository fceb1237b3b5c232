/*
 * Lets the player drag a message sprite and drop it on its target. A touch stores the offset
 * between the sprite and the touch's world point, enlarges the sprite and brings it one unit
 * forward in z. Dragging keeps that offset. On release the sprite returns to normal, and if
 * trigger events show it overlapping targetObg, it plays a sound and deactivates itself. It then
 * asks Level034Controller to check for the end and fires the target's "anim1".
 */
using UnityEngine;

public class MessageLevel034 : MonoBehaviour {
	/// <summary>
	/// Stores the resting z captured in Start. Dragging uses messageZ - 1, and release restores it.
	/// </summary>
	private  float messageZ;
	private Vector3 dragStartPos;
	private  Vector2 objectStartPos;
	private Vector3 touchDragStartPos;
	public GameObject targetObg;
	private bool isColideWithTarget;
	public AudioSource messageAudio;
	private Level034Controller controller;
	// Use this for initialization
	void Start () {
		messageZ = gameObject.transform.position.z;
		isColideWithTarget = false;
		controller = GameObject.Find ("Items").GetComponent<Level034Controller> ();
	}

	void Awake()
	{
		objectStartPos = transform.position;
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTouchDown(Vector2 pos)
	{
		dragStartPos = gameObject.transform.position;
		// The offset keeps the grabbed point under the finger instead of snapping the sprite's
		// centre to it.
		touchDragStartPos = dragStartPos - (Camera.main.ScreenToWorldPoint (pos));
		
		gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, (messageZ - 1));
	}
	
	void OnTouchDrag(Vector2 pos)
	{
		// The drag position is rebuilt from the touch point and the stored offset, then forced to
		// the raised z.
		Vector3 newPos = Camera.main.ScreenToWorldPoint (pos) + touchDragStartPos;
		newPos = new Vector3 (newPos.x, newPos.y, (messageZ  - 1));
		transform.position = newPos;
		
		
	}
	
	void OnTouchUp()
	{
		gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, messageZ);
		if (isColideWithTarget) {
			messageAudio.Play();
			// Deactivation must come before CheckFinish, because the controller counts only active
			// messages.
			gameObject.SetActive(false);
            controller.CheckFinish();
            targetObg.GetComponent<Animator>().SetTrigger("anim1");
        } 
		
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		// The match is by name, so any collider named like targetObg counts as the target.
		if (col.gameObject.name == targetObg.name) {
			isColideWithTarget = true;
		}
	}
	
	void OnTriggerExit2D(Collider2D other) {
		if (other.gameObject.name == targetObg.name) {
			isColideWithTarget = false;
		}
	}
	
	void OnTriggerStay2D(Collider2D coll) {
	}

    public bool activeSelf()
    {
        if(gameObject.activeSelf)
            return true;
        return false;
    }
}
