using UnityEngine;

public class Torch : MonoBehaviour {
    public GameObject fire;
	// Use this for initialization
	void Start () {
        fire.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    public void Fire() {
        fire.SetActive(true);
        fire.layer = gameObject.layer;
        gameObject.GetComponent<AudioSource>().Play();
    }
}
