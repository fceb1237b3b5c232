/*
 * Runs a sword duel between man1, steered by horizontal drags, and man2, driven by scheduled
 * Invoke calls. A leftward swipe makes man1 attack and schedules man2's reply; a rightward swipe
 * makes man1 block. The attac flag locks input until attackComplete clears it 1.5 s after a move,
 * and gameOver stops moves and returns once either fighter dies. Each hit is resolved at its
 * scheduled moment by checking whether the defender's currentAnim still reads block.
 */
using UnityEngine;

public class Level022Controller : MonoBehaviour
{

    public GameObject man1;
    public GameObject man2;
    public GameObject blood;
    /// <summary>
    /// Drags are measured from this touch-down point, not from the previous drag position.
    /// </summary>
    private Vector2 dragStartPos;
    /// <summary>
    /// Set by either swipe and cleared by attackComplete, so a second swipe during a move is
    /// ignored.
    /// </summary>
    private bool attac;
    private AudioSource swordAudio;
    private AudioSource swordAudio2;
    private string currentBlueAnim;
    private bool gameOver;


    void Start()
    {
        blood = GameObject.Find("blood");
        swordAudio = GameObject.Find("swordAudio").GetComponent<AudioSource>();
        swordAudio2 = GameObject.Find("swordAudio2").GetComponent<AudioSource>();
        gameOver = false;
    }
    void Update()
    {
	
    }

    void OnTouchDown(Vector2 pos)
    {
        dragStartPos = pos;
    }

    void OnTouchDrag(Vector2 pos)
    {
        if(!attac && !gameOver)
        {
        // Start x minus current x above 1.5 means the pointer moved left, e.g. from 3 to 1 gives
        // 2.
        if (dragStartPos.x - pos.x > 1.5f)
        {
            attac = true;
            man1.GetComponent<ManLevel022>().atack();
            TweenPosition.Begin(man1, 0.1f, new Vector3(man1.transform.position.x - 0.5f, man1.transform.position.y, man1.transform.position.z));
            Invoke("Man1goStartPos", 1);
            Invoke("showBloodMen2", 0.5f);
            Invoke("attackComplete", 1.5f);
            Invoke("swipeAudio", 0.3f);
            // Random.Range with ints leaves out the upper bound, so this is 0 or 1 with even odds.
            // On 1, man2 blocks at 0.1 s; its block label lasts until 0.55 s, covering man1's hit
            // check at 0.5 s, and it strikes back at 3.5 s. On 0, man1's hit lands and man2
            // strikes back at 2 s.
            if (Random.Range(0, 2) == 1)
            {
                Invoke("man2Attac", 3.5f);
                Invoke("man2Block", 0.1f);
            }
            else
            {
                Invoke("man2Attac", 2);
            }
            
        }
        // A rightward swipe of more than 1.5 makes man1 block. The block label lasts 0.45 s, so it
        // stops a man2 hit only if that hit resolves inside this window.
        if (dragStartPos.x - pos.x < -1.5f)
        {
            attac = true;
            man1.GetComponent<ManLevel022>().block();
            TweenPosition.Begin(man1, 0.1f, new Vector3(man1.transform.position.x + 0.5f, man1.transform.position.y, man1.transform.position.z));
            Invoke("Man1goStartPos", 1);
            Invoke("attackComplete", 1.5f);
        }
        }
    }
    /// <summary>
    /// man2's hit on man1 is checked 0.5 s after this call, in showBloodMen1.
    /// </summary>
    void man2Attac()
    {
        if (!gameOver)
        {
            man2.GetComponent<ManLevel022>().atack();
            TweenPosition.Begin(man2, 0.1f, new Vector3(man2.transform.position.x + 0.5f, man2.transform.position.y, man2.transform.position.z));
            Invoke("Man2goStartPos", 1);
            Invoke("showBloodMen1", 0.5f);
            Invoke("swipeAudio", 0.3f);
            Invoke("attackComplete", 1.5f);
        }
    }
    void man2Block()
    {
        if (!gameOver)
        {
            man2.GetComponent<ManLevel022>().block();
            TweenPosition.Begin(man2, 0.1f, new Vector3(man2.transform.position.x - 0.5f, man2.transform.position.y, man2.transform.position.z));
            Invoke("Man2goStartPos", 0.3f);
        }
    }

    void OnTouchUp()
    {
        
    }
    /// <summary>
    /// Return-to-start tweens are skipped once gameOver is set.
    /// </summary>
    void Man1goStartPos()
    {
        if(!gameOver)
            TweenPosition.Begin(man1, 0.2f, man1.GetComponent<ManLevel022>().startPosition);
    }
    void Man2goStartPos()
    {
        if(!gameOver)
        TweenPosition.Begin(man2, 0.2f, man2.GetComponent<ManLevel022>().startPosition);
    }
    void attackComplete()
    {
        attac = false; 
    }
    void swipeAudio()
    {
        swordAudio.Play();
    }
    /// <summary>
    /// A block at the moment of impact only plays the clash sound. Otherwise man1 loses health, and
    /// the blood effect moves to man1's x.
    /// </summary>
    void showBloodMen1()
    {
        if (man1.GetComponent<ManLevel022>().currentAnim == "block")
        {
            swordAudio2.Play();
            return;
        }
        man1.GetComponent<ManLevel022>().helthMinus();
        man2.GetComponent<AudioSource>().Play();
        // Health starts at 1.0 and drops 0.1 per hit, so the tenth unblocked hit brings it near
        // zero, below 0.05, and ends the duel.
        if (man1.GetComponent<ManLevel022>().helthCount < 0.05f)
        {
            man1.GetComponent<Animator>().SetTrigger("kill");
            man1.GetComponent<AudioSource>().Play();
            gameOver = true;
        }
        blood.transform.position = new Vector3(man1.transform.position.x, blood.transform.position.y, blood.transform.position.z);
        blood.GetComponent<Animator>().SetTrigger("show");        
    }
    /// <summary>
    /// Same as showBloodMen1 with the roles swapped. A kill on man2 also opens the exit after a
    /// delay and disables the nearest BoxCollider2D on this object or a parent.
    /// </summary>
    void showBloodMen2()
    {
        if (man2.GetComponent<ManLevel022>().currentAnim == "block")
        {
            swordAudio2.Play();
            return;
        }
        man2.GetComponent<ManLevel022>().helthMinus();
        man2.GetComponent<AudioSource>().Play();
        if (man2.GetComponent<ManLevel022>().helthCount < 0.05f)
        {
            man2.GetComponent<Animator>().SetTrigger("kill");
            man1.GetComponent<AudioSource>().Play();
            GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
            GetComponentInParent<BoxCollider2D>().enabled = false;
            gameOver = true;
        }
        blood.transform.position = new Vector3(man2.transform.position.x, blood.transform.position.y, blood.transform.position.z);
        blood.GetComponent<Animator>().SetTrigger("show");
    }
    
    void man2DisableAnimator()
    {
        man2.GetComponent<Animator>().enabled = false;
    }
    void man1DisableAnimator()
    {
        man1.GetComponent<Animator>().enabled = false;
    }
}
