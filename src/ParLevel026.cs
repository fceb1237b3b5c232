using UnityEngine;

public class ParLevel026 : MonoBehaviour {

    // Use this for initialization
    void Start () {
        TweenColor.Begin(gameObject, 0, new Color(1, 1, 1, 0f));
    }
    // Update is called once per frame
    void Update () {
	
	}
}
