/*
 * Stretches this rope along X while it is dragged in the allowed directions, with a rate-limited
 * sound, and activates nextRope once maxScale is reached.
 */
using UnityEngine;

public class rope01 : MonoBehaviour {
   public GameObject nextRope;
   public float maxScale;
   private bool isDragingSound;
   public AudioSource audioSource;
   public float repeatTime;
   public float speed = 0.01f;
   public bool directionTop;
   public bool directionBottom;
   public bool directionLeft;
   public bool directionRight;
   private Vector2 oldPosition;
   
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTouchDown(Vector2 pos) {
      oldPosition = pos;
	}

	 void OnTouchDrag(Vector2 pos) {
		
		// Each enabled direction flag rejects a drag step that moves the other way on its axis and
		// otherwise updates oldPosition; with no flag set, oldPosition keeps the touch-down point
		// and every step counts.
		if (directionTop) {
			if (pos.y < oldPosition.y) {
				return; 
			}
			oldPosition = pos;
		}
		if (directionBottom) {
			if(pos.y > oldPosition.y) {
				return;
			}
			oldPosition = pos;
		}
		
		if (directionLeft) {
			if (pos.x > oldPosition.x) {
				return;
			}
			oldPosition = pos;
		}
		
		if (directionRight) {
			if (pos.x < oldPosition.x) {
				return;
			}
			oldPosition = pos;
		}
		
	   // Growth is per drag event, not per distance: with speed 0.01, going from 0.5 to 0.7 takes
	   // 20 accepted events.
	   if(gameObject.transform.localScale.x < maxScale) {
	        gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x + speed, 
	        							  gameObject.transform.localScale.y,
									      gameObject.transform.localScale.z);
	        if (!isDragingSound) {
	            isDragingSound = true;
	            audioSource.Play();
	            Invoke("resetIsDragingSound", repeatTime);
	        }
	   } else {
	      nextRope.SetActive(true);
	   }
			
	}
    
    void OnTouchUp() {
       isDragingSound = false;
	}
	
	private void resetIsDragingSound() {
        isDragingSound = false;
    }
}
