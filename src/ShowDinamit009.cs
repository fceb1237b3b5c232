/*
 * showDinamit reveals this sprite once and uses up the active inventory item. fireDinamit works
 * only when both dynamite sticks are active and visible: it lights both fires, uses the active
 * inventory item and, after 0.3 s, calls Bomb009.fireBomb on the object named Bomb, which checks
 * the same conditions again.
 */
using UnityEngine;

public class ShowDinamit009 : MonoBehaviour
{
    public GameObject fire1;
    public GameObject fire2;
    public GameObject dinamit1;
    public GameObject dinamit2;
    private GameObject bomb;
    // Use this for initialization
    void Start()
    {
        bomb = GameObject.Find("Bomb");
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    public void showDinamit() {
        if (!GetComponent<SpriteRenderer>().enabled) {
            GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
            GetComponent<SpriteRenderer>().enabled = true;
        }
    }

    public void fireDinamit() {
        if (dinamit1.activeSelf && dinamit2.activeSelf && 
            dinamit1.GetComponent<SpriteRenderer>().enabled && dinamit2.GetComponent<SpriteRenderer>().enabled) {
            fire1.SetActive(true);
            fire2.SetActive(true);
            Invoke("fireBomb", 0.3f);
            GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
        }
    }
    
    private void fireBomb () {
        bomb.GetComponent<Bomb009>().fireBomb();
    }
}
