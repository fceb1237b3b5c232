using UnityEngine;

public class PointLevel030 : MonoBehaviour {
	public string value;
	private Level030Controller levelController;
	// Use this for initialization
	void Start () {
		levelController = GetComponentInParent<Level030Controller> ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTouchDown(Vector2 pos)
	{
		gameObject.GetComponent<SpriteRenderer>().enabled = true;
		levelController.addText (value);
		GetComponent<AudioSource> ().Play ();

	}

	void OnTouchUp()
	{
		
	}
}
