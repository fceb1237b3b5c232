/*
 * On touch down, if this entity is not in the inventory, fades every pailObj to transparent over
 * one second, plays the Items sound and deactivates the objects once the fade is over.
 */
using UnityEngine;

public class Key_level023 : MonoBehaviour
{

    public GameObject[] pailObj;
    void Start()
    {
    }
    
    // Update is called once per frame
    void Update()
    {
	
    }
    void OnTouchDown(Vector2 pos)
    {
        hidePail();
    }

    public void hidePail()
    {
        if (!gameObject.GetComponent<Entity>().IsInInventory)
        {
            for (int a = 0; a < pailObj.Length; a++)
            {
                TweenColor.Begin(pailObj[a], 1f, new Color(1, 1, 1, 0));
            }
            GameObject.Find("Items").GetComponent<AudioSource>().Play();

            // The one-second delay matches the fade length, so the objects are turned off only
            // after they have become invisible.
            Invoke("disableObj", 1);
        }
    }
    void disableObj()
    {
        for (int a = 0; a < pailObj.Length; a++)
        {
            pailObj[a].SetActive(false);
        }
    }
}
