/*
 * Pairs chips as they are opened. The first reported chip is held, and the second is compared with
 * it by tipe. A match removes both and counts down chipCoupleCount, opening Exit at zero. A
 * mismatch flips both back. In both cases firstObj is cleared for the next pair.
 */
using UnityEngine;

public class Madjong008 : MonoBehaviour
{

    private GameObject firstObj;
    private GameObject secondObj;
    public AudioSource audioSucces;
    public int chipCoupleCount = 1;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void setObject(GameObject obj) {
        
        if (firstObj == null) {
            firstObj = obj;
        } else {
            secondObj = obj;  
            if (firstObj.GetComponent<Chip008>().tipe == obj.GetComponent<Chip008>().tipe   
                 && firstObj != obj) {
                audioSucces.Play();
                firstObj.GetComponent<Chip008>().removeObj();
                Invoke("removeSecomdObj", 0.1f);
                firstObj = null;
                chipCoupleCount--;
                if (chipCoupleCount <= 0) {
                    GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
                }
            } else {
                firstObj.GetComponent<Chip008>().hideChip();
                obj.GetComponent<Chip008>().hideChip();
                firstObj = null;
            }   
        }
    }
    
    private void removeSecomdObj() {
       secondObj.GetComponent<Chip008>().removeObj();
    }    
}
