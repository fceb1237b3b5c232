/*
 * Holds one fighter's state for the duel: its start position, a short-lived animation label that
 * the controller's hit checks read, and a health value shown by the scale and colour of the helth
 * bar. atack and block fire the Animator trigger and set the label, which goes back to still after
 * 0.45 s.
 */
using UnityEngine;

public class ManLevel022 : MonoBehaviour
{

    public Vector3 startPosition;
    public GameObject helth;

    public string strBlock = "block";
    public string strAtack = "atack";
    public string strStill = "still";

    public string currentAnim = "still";

    void Start()
    {
        // Tints the bar green at once and records the spawn position that the controller tweens
        // back to after each move.
        TweenColor.Begin(helth, 0.01f, Color.green);
        startPosition = gameObject.transform.position;
        helthCount = 1.0f;
        
    }
    
    // Update is called once per frame
    void Update()
    {
	
    }

    public void atack()
    {
        gameObject.GetComponent<Animator>().SetTrigger("atack");
        currentAnim = strAtack;
        Invoke("setStill", 0.45f);
    }

    public void block()
    {
        gameObject.GetComponent<Animator>().SetTrigger("block");
        currentAnim = strBlock;
        Invoke("setStill", 0.45f);
    }

    private void setStill()
    {
        currentAnim = strStill;
    }

    public float helthCount = 1.0f;
    
    /// <summary>
    /// Each call removes 0.1 while health is above zero and sets the bar's x scale to the new
    /// value. The colour is chosen before the subtraction, e.g. a hit at 0.4 tints red and leaves
    /// 0.3.
    /// </summary>
    public void helthMinus()
    {
        if (helthCount > 0)
        {
            if (helthCount > 0.5f)
            {
                TweenColor.Begin(helth, 0.2f, Color.green);
            }
            else
            {
                TweenColor.Begin(helth, 0.2f, Color.red);
            }
            helthCount -= 0.1f;
            TweenScale.Begin(helth, 0.1f, new Vector3(helthCount, helth.transform.localScale.y, helth.transform.localScale.z));
        }


    }
}
