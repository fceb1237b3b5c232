using UnityEngine;

public class boxListener007 : MonoBehaviour
{
    public GameObject cap1;
    public GameObject cap2;
    public GameObject eye;
    public GameObject shovel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void openCap() {
	    cap1.SetActive(false);
	    cap2.SetActive(true);
        eye.SetActive(true);
        
        GetComponent<BoxCollider2D>().enabled = false;
        shovel.GetComponent<ShakeListener>().enabled = true;
	}
}
