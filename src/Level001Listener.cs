/*
 * Reveals the level's pieces in order. showDesk1 shows the first desk. showDesk2 acts only once
 * that desk is visible, showing and enabling the second desk and removing the active inventory
 * entity. showNose shows the nose, fires hideSfincs on the Items animator and opens Exit.
 */
using UnityEngine;

public class Level001Listener : MonoBehaviour
{
    public GameObject desk1;
    public GameObject desk2;
    public GameObject nose;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void showDesk1 () {
		desk1.GetComponent<SpriteRenderer>().enabled = true;
	}
	
	public void showDesk2 () {
		if(desk1.GetComponent<SpriteRenderer>().enabled) {
			desk2.GetComponent<SpriteRenderer>().enabled = true;
			desk2.GetComponent<BoxCollider2D>().enabled = true;
		
			GameObject.Find("Inventory").GetComponent<Inventory>().getActiveEntity().GetComponent<Entity>().remove();
		}
	}
	
	public void showNose() {       
		nose.GetComponent<SpriteRenderer>().enabled = true;
		nose.GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("Items").GetComponent<Animator>().SetTrigger("hideSfincs");
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
}
