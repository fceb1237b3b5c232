/*
 * A code button. Pressing shrinks it to 0.9, sends its value to the Level024Controller on this
 * object or a parent, and plays a click. Release restores scale 1.
 */
using UnityEngine;

public class PointLevel024 : MonoBehaviour {

    public string value;

    private Level024Controller levelController;

    void Start () {
        levelController = GetComponentInParent<Level024Controller>();
    }
    
    // Update is called once per frame
    void Update () {
	
	}

    void OnTouchDown(Vector2 pos)
    {
        gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        levelController.addText(value);
        GetComponent<AudioSource>().Play();
    }

    void OnTouchUp()
    {
        gameObject.transform.localScale = new Vector3(1, 1, 1);
    }
}
