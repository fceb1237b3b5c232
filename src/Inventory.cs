/*
 * Keeps the picked items in a list, parents them here and re-packs every slot after each add or
 * remove. It also remembers the item last grabbed, so removeActiveEntity can take it out and hide
 * it.
 */
using System.Collections.Generic;
using UnityEngine;

// Holds the picked items in slots beside it, slotWidth apart to the right.
public class Inventory : MonoBehaviour {
	public float slotWidth = 1f;

	private List<Entity> entities = new List<Entity> ();
	private GameObject activeEntity;

	public void addEntity (Entity entity) {
		entities.Add (entity);
		entity.transform.parent = transform;
		placeEntities ();
	}

	public void removeEntity (Entity entity) {
		entities.Remove (entity);
		placeEntities ();
	}

	public void placeEntities () {
		for (int i = 0; i < entities.Count; i++) {
			// With slotWidth 1, the third item sits at local (2, 0, −1). The z of −1 puts items
			// one unit nearer the camera than this object.
			entities[i].transform.localPosition = new Vector3 (slotWidth * i, 0f, -1f);
		}
	}

	public void setActiveEntity (GameObject entity) {
		activeEntity = entity;
	}

	public GameObject getActiveEntity () {
		return activeEntity;
	}

	public void removeActiveEntity () {
		// Needs setActiveEntity to have been called first.
		activeEntity.GetComponent<Entity> ().remove ();
	}
}
