/*
 * Runs a two-step explosion. fire1 plays the sound, tilts the scene and starts fading the stone
 * and dynamite, then fire2 hides them and the fires, levels the scene and asks Exit to open.
 */
using UnityEngine;

public class Bomb009 : MonoBehaviour
{
    public GameObject scene;
    public GameObject stoun;
    public GameObject dinamit1;
    public GameObject dinamit2;
    public GameObject fire_1;
    public GameObject fire_2;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void fireBomb() {
        // Both activeSelf and the SpriteRenderer flag must be true, so dynamite that is active but
        // not yet shown does nothing.
        if (dinamit1.activeSelf && dinamit2.activeSelf && 
            dinamit1.GetComponent<SpriteRenderer>().enabled && dinamit2.GetComponent<SpriteRenderer>().enabled) {
            fire1();            
            // 0.1 s matches the fade and tilt tween lengths, so the objects are switched off once
            // they are fully transparent.
            Invoke("fire2", 0.1f);                       
        }
    }
    
    private void fire1() {
        gameObject.GetComponent<AudioSource>().Play();
        TweenRotation.Begin(scene, 0.1f, Quaternion.Euler(new Vector3(0f, 0f, 10f)));
        TweenColor.Begin(stoun, 0.1f, new Color(1f, 1f, 1f, 0f));
        TweenColor.Begin(dinamit1, 0.1f, new Color(1f, 1f, 1f, 0f));
        TweenColor.Begin(dinamit2, 0.1f, new Color(1f, 1f, 1f, 0f));
    }
    
    private void fire2() {
        stoun.SetActive(false);
        fire_1.SetActive(false);
        fire_2.SetActive(false);
        dinamit1.SetActive(false);
        dinamit2.SetActive(false);
        TweenRotation.Begin(scene, 0.1f, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
  
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();                  
    }
}
