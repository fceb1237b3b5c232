/*
 * showLever slides the shovel to local Y 0.3 over 0.4 s, plays its sound as the move ends,
 * activates the hole and turns off its ShakeListener.
 */
using UnityEngine;

public class shovel007 : MonoBehaviour {
    public GameObject hole;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void showLever() {
	  TweenPosition.Begin(gameObject, 0.4f, new Vector3(gameObject.transform.localPosition.x, 0.3f, gameObject.transform.localPosition.z));
      Invoke("soundPlay", 0.4f);
      
      hole.SetActive(true);
      GetComponent<ShakeListener>().enabled = false;
	}
    
    private void soundPlay() {
        GetComponent<AudioSource>().Play();
    }
}
