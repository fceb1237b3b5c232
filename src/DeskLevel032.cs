using UnityEngine;

public class DeskLevel032 : MonoBehaviour {
	public GameObject ship2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown(Vector2 pos)
	{
		ship2.GetComponent<BoxCollider2D> ().enabled = true;
	}
}
