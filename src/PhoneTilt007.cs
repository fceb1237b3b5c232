using UnityEngine;

public class PhoneTilt007 : MonoBehaviour {
	// Use this for initialization
	void Start () {
        gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    public void show() {
        gameObject.SetActive(true);
    }
    
    public void hide() {
        gameObject.SetActive(false);
    }
}
