using UnityEngine;

public class desk013 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnTouchDown(Vector2 pos)
	{

	}

	public void setAnim1(){
		GetComponent<Animator>().SetTrigger("anim1");
		GetComponent<AudioSource>().Play();
	}
}
