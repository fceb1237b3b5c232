/*
 * Runs a snowman-building puzzle together with SnowLevel027. showRound1 to showRound3 reveal the
 * balls in order and write the stage into snow.currentState, which selects the next ball that
 * dragging on the snow grows. The third ball also hides the snow and enables the colliders of the
 * six decoration entities. Each decoration's show method activates its piece and then checks
 * whether all six are present, which reveals the key with a sound. openDoor opens the exit and
 * disables this object's collider.
 */
using UnityEngine;

public class Level027Controller : MonoBehaviour {

    public GameObject round1,round2,round3;
    public GameObject stounEnt, stoun, hand1Ent, hand2Ent,hatEnt, hat, carrotEnt, carrot, hand1, hand2, scarf,scarfEnt,key;
    public SnowLevel027 snow;
    void Start () {
	
	}
    
    // Update is called once per frame
    void Update () {
	
	}
    public void showRound1()
    {
        round1.GetComponent<SpriteRenderer>().enabled = true;
        round1.GetComponent<AudioSource>().Play();
        // Stage 1 makes the snow grow its second ball on the next drags.
        snow.currentState = 1;
    }
    public void showRound2()
    {
         // Does nothing until round1 is visible; showRound3 checks round2 in the same way, which
         // keeps the order 1, 2, 3.
         if (round1.GetComponent<SpriteRenderer>().enabled)
         {
             round2.GetComponent<SpriteRenderer>().enabled = true;
             round2.GetComponent<AudioSource>().Play();
         snow.currentState = 2;
         }
    }
    public void showRound3()
    {
        if (round2.GetComponent<SpriteRenderer>().enabled)
        {
            round3.GetComponent<SpriteRenderer>().enabled = true;
            round3.GetComponent<AudioSource>().Play();
        snow.currentState = 3;
        snow.disableObj();
        // stounEnt is activated here as well as given a collider, unlike the other five entities.
        stounEnt.SetActive(true);
        stounEnt.GetComponent<BoxCollider2D>().enabled = true;
        hatEnt.GetComponent<BoxCollider2D>().enabled = true;
        carrotEnt.GetComponent<BoxCollider2D>().enabled = true;
        hand1Ent.GetComponent<BoxCollider2D>().enabled = true;
        hand2Ent.GetComponent<BoxCollider2D>().enabled = true;
        scarfEnt.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
    public void showCarrot()
    {
        carrot.SetActive(true);
        sheckFinish();
    }
     public void showHat()
    {
        hat.SetActive(true);
        sheckFinish();
     }
     public void showHand1()
     {
         hand1.SetActive(true);
         sheckFinish();
     }
     public void showHand2()
     {
         hand2.SetActive(true);
         sheckFinish();
     }
     public void showStoun()
     {
         stoun.SetActive(true);
         sheckFinish();
     }
    public void showScarf()
    {
        scarf.SetActive(true);
        sheckFinish();
     }
     public void showKey()
     {
         key.SetActive(true);
         key.GetComponent<AudioSource>().Play();
     }

void sheckFinish()
{
    // The key appears when the last of the six pieces is placed, in any order. Any later call to a
    // show method plays the key sound again.
    if (carrot.activeSelf && hat.activeSelf && hand1.activeSelf && hand2.activeSelf && stoun.activeSelf && scarf.activeSelf)
    {
            showKey();
    }
}
    public void openDoor()
    {
        GameObject.Find("Exit").GetComponent<Exit>().open();
        GetComponent<BoxCollider2D>().enabled = false;
        
    }
}
