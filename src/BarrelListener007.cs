/*
 * Wobbles this object on each showBarrel2 call and, after enough calls, swaps it for barrel2 and
 * the two inventory objects.
 */
using UnityEngine;

public class BarrelListener007 : MonoBehaviour
{
    public GameObject barrel2;
    public GameObject inventory1;
    public GameObject inventory2;
    public AudioSource audioSource;
    
	private int tapCount;
	
	// Use this for initialization
	void Start () {
		tapCount = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void showBarrel2() {
		tapCount++;
		audioSource.Play();
		TweenRotation.Begin(gameObject, 0.05f, Quaternion.Euler(new Vector3(0f, 0f, 10f)));
		// The return tween is scheduled for when the first 0.05 s tween should end, so the object
		// tilts out to 10 degrees and back to 0.
		Invoke("resetRotation", 0.05f);
		
		// tapCount starts at 0 in Start, so the third call is the first to pass this test.
		if (tapCount >= 3) {
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			barrel2.SetActive(true);
			inventory1.SetActive(true);
			inventory2.SetActive(true);
			gameObject.SetActive(false);
		}
	}
	
	private void resetRotation () {
		TweenRotation.Begin(gameObject, 0.05f, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
	}
	
}
