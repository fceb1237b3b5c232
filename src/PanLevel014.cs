using UnityEngine;

public class PanLevel014 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showPan ()
	{
		TweenPosition.Begin (gameObject, 0.5f, new Vector3(2.2F, -0.45F, -1F));
		Invoke("PlayMusic", 0.45f);
	}

	void PlayMusic ()
	{
		GetComponent<AudioSource>().Play();
	}
}
