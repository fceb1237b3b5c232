using UnityEngine;

public class Level002 : MonoBehaviour {
    public GameObject keyListener;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void setColorKey() {
        keyListener.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
    }
}
