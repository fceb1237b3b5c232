using UnityEngine;

public class KircLevel029 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
    
    public void GoTooPosition()
    {
        TweenPosition.Begin(gameObject, 1, new Vector3(-1.6f, -0.6f, gameObject.transform.position.z));
        GetComponent<AudioSource>().Play();
    }
}
