/*
 * Plays its sound at most once per repeatTime seconds while dragging: the flag blocks replays
 * until the invoked reset clears it, and lifting the touch clears it early.
 */
using UnityEngine;

public class MovingSound002 : MonoBehaviour {
    private bool isDragingSound;
    public AudioSource audioSource;
    public float repeatTime;
    
    void Start() {
    }

    void Update() {
    }

    void OnTouchDown(Vector2 pos) {
    }

    void OnTouchDrag(Vector2 pos) {
        if (!isDragingSound) {
            isDragingSound = true;
            audioSource.Play();
            Invoke("resetIsDragingSound", repeatTime);
        }
    }

    void OnTouchUp() {
        isDragingSound = false;
    }
    
    private void resetIsDragingSound() {
        isDragingSound = false;
    }
}
