/*
 * A face-down tile that flips on touch. The flip squashes X to 0.1 over 0.3 s, swaps the empty
 * face and the picture chosen by tipe at the narrowest point, then stretches back. After flipping
 * open it reports itself to Madjong008, which may call hideChip or removeObj on it.
 */
using UnityEngine;

public class Chip008 : MonoBehaviour
{
    public GameObject empty;
    public GameObject eye;
    public GameObject sfinks;
    public GameObject scorobey;
    private GameObject currentObject;
    private GameObject madjong;
    
    public int tipe = 1;
    // Use this for initialization
    void Start()
    {
        madjong = GameObject.Find("Madjong");
        // tipe 1, 2 and 3 pick eye, sfinks or scorobey; any other value leaves currentObject
        // unset.
        if (tipe == 1) {
            currentObject = eye;
        } 
        if (tipe == 2) {
            currentObject = sfinks;
        }
        if (tipe == 3) {
            currentObject = scorobey;
        }
        
    }

    void OnTouchUp() {
    	gameObject.GetComponent<AudioSource>().Play();
        // The shown picture decides the direction: a touch on an open chip closes it, and a touch
        // on a closed one opens it.
        if (currentObject.activeSelf) {
            hideChip();
        } else {
            openChip();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void openChip() {
        TweenScale.Begin(gameObject, 0.3f, new Vector3(0.1f, 1f, 1f));
        Invoke("openChip2", 0.3f);
    }
    
    private void openChip2() {
        empty.SetActive(false);
        currentObject.SetActive(true);
        TweenScale.Begin(gameObject, 0.3f, new Vector3(1f, 1f, 1f));
        // Madjong is told only after the expansion tween ends, 0.3 s later.
        Invoke("verification", 0.3f);       
    }

    public void hideChip() {
        TweenScale.Begin(gameObject, 0.3f, new Vector3(0.1f, 1f, 1f));
        Invoke("hideChip2", 0.3f);
    }

    private void hideChip2() {
        empty.SetActive(true);
        currentObject.SetActive(false);
        TweenScale.Begin(gameObject, 0.3f, new Vector3(1f, 1f, 1f));
    }
    
    private void verification() {
        madjong.GetComponent<Madjong008>().setObject(gameObject);
    }
    
    public void removeObj() {       
        TweenColor.Begin(currentObject, 0.5f, new Color(1f, 1f, 1f, 0f));
        Invoke("SetActiveFalse", 0.5f);
    }
    
    private void SetActiveFalse() {
        gameObject.SetActive(false);
    }
}
