/*
 * Passes a touch on a tile to the controller on the Items object and plays a sound. The pair
 * number comes from the last character of the object's name, which must be a digit.
 */
using UnityEngine;

public class selectionLevel038 : MonoBehaviour {
	public Level038Controller controller;
	public bool isSelected;
	void Start () {
		isSelected = false;
		controller = GameObject.Find("Items").GetComponent<Level038Controller>();
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTouchDown(Vector2 pos)
	{
		int num = int.Parse(gameObject.name.Substring(gameObject.name.Length-1));
		controller.openSelection(num);

		GetComponent<AudioSource>().Play();
	}
}
