using UnityEngine;

// An item. A touch picks it up into the Inventory when clickToPickUp is on. From there the player
// drags it onto an object it is meant for and lets go: targets[i] then gets messages[i], sent up from
// it. Let go anywhere else, the item goes back to its slot.
public class Entity : MonoBehaviour {
	public bool clickToPickUp = true;
	public GameObject[] targets = new GameObject[0];
	public string[] messages = new string[0];

	private Inventory inventory;
	private Transform startParent;
	private bool isInInventory;
	private bool isDragging;
	private Vector3 touchDragStartPos;

	public bool IsInInventory {
		get { return isInInventory; }
	}

	void Start () {
		inventory = GameObject.Find ("Inventory").GetComponent<Inventory> ();
		startParent = transform.parent;
	}

	void OnTouchDown (Vector2 pos) {
		if (isInInventory) {
			inventory.setActiveEntity (gameObject);
			touchDragStartPos = transform.position - Camera.main.ScreenToWorldPoint (pos);
			isDragging = true;
		} else if (clickToPickUp) {
			isInInventory = true;
			inventory.addEntity (this);
		}
	}

	void OnTouchDrag (Vector2 pos) {
		if (isDragging) {
			transform.position = Camera.main.ScreenToWorldPoint (pos) + touchDragStartPos;
		}
	}

	void OnTouchUp () {
		if (!isDragging) {
			return;
		}
		isDragging = false;
		for (int i = 0; i < targets.Length; i++) {
			Collider2D target = targets[i].GetComponent<Collider2D> ();
			if (targets[i].activeInHierarchy && target.enabled && target.OverlapPoint (transform.position)) {
				targets[i].SendMessageUpwards (messages[i]);
				break;
			}
		}
		if (isInInventory) {
			inventory.placeEntities ();
		}
	}

	public void clickToPickUpTurnOn () {
		clickToPickUp = true;
		GetComponent<Collider2D> ().enabled = true;
	}

	public void removeFromInventory () {
		isInInventory = false;
		transform.parent = startParent;
		inventory.removeEntity (this);
	}

	public void remove () {
		removeFromInventory ();
		gameObject.SetActive (false);
	}
}
