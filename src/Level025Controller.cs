/*
 * Handles a four-object burning puzzle. BenzN marks object bN as fuelled and plays the barrel
 * sound. bNFire burns bN only if it was fuelled first. Burning moves the shared fire sprite onto
 * the object, fades both out over a second and disables the object's collider; once all four fN
 * flags are set, the exit opens after a delay. hideB5 slides b5 aside, enables picking up the
 * barrel and removes the active inventory item.
 */
using UnityEngine;

public class Level025Controller : MonoBehaviour
{

    public GameObject b1, b2, b3, b4, b5,barel,fire;
    /// <summary>
    /// benzN records fuel on bN and fN records that bN has burned. Start sets all of them to false.
    /// </summary>
    public bool benz1, benz2, benz3, benz4, f1,f2,f3,f4;

    void Start()
    {
        benz1 = benz2 = benz3 = benz4 = false;
        f1 = f2 = f3 = f4 = false;
    }
    

    // Update is called once per frame
    void Update()
    {
	
    }



    public void hideB5()
    {
        TweenPosition.Begin(b5, 0.5f, new Vector3(b5.transform.position.x + 3, b5.transform.position.y, b5.transform.position.z));
        b5.GetComponent<AudioSource>().Play();
        barel.GetComponent<Entity>().clickToPickUpTurnOn();
        // Needs an entity active in the inventory at this point; that entity is removed as used.
        GameObject.Find("Inventory").GetComponent<Inventory>().getActiveEntity().GetComponent<Entity>().remove();
    }
    public void Benz1()
    {
        benz1 = true;
        barel.GetComponent<AudioSource>().Play();
    }
    public void Benz2()
    {
        benz2 = true;
        barel.GetComponent<AudioSource>().Play();
    }
    public void Benz3()
    {
        benz3 = true; 
        barel.GetComponent<AudioSource>().Play();
    }
    public void Benz4()
    {
        benz4 = true;
        barel.GetComponent<AudioSource>().Play();
    }
    public void b1Fire()
    {
        if (benz1)
        {
            f1 = true;
            fireBrush(b1);
        }

    }
    public void b2Fire()
    {
        if (benz2)
        {
            f2 = true;
            fireBrush(b2);
        }
    }
    public void b3Fire()
    {
        if (benz3)
        {
            f3 = true;
            fireBrush(b3);
        }
    }
    public void b4Fire()
    {
        if (benz4)
        {
            f4 = true;
            fireBrush(b4);
        }
    }

    void fireBrush(GameObject br)
    {
          // A zero-length tween makes the flame fully opaque before the 1 s fade starts, so the
          // one fire object flashes anew on each object.
          TweenColor.Begin(fire, 0, new Color(1, 1, 1, 1));
          fire.transform.position = new Vector3(br.transform.position.x, br.transform.position.y, fire.transform.position.z);
          TweenColor.Begin(fire, 1, new Color(1, 1, 1, 0));
          br.GetComponent<BoxCollider2D>().enabled = false;
          TweenColor.Begin(br, 1, new Color(1, 1, 1, 0));
          fire.GetComponent<AudioSource>().Play();
        // Checked after every burn, so whichever of the four burns last, in any order, opens the
        // exit.
        if (f1 && f2 && f3 && f4)
        {
            GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
        }
    }


}
