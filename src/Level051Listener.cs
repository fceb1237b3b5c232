/*
 * Checks whether every piece has returned to zero rotation, then plays a sound, locks the pieces
 * and finishes the level.
 */
using UnityEngine;

public class Level051Listener : MonoBehaviour {
	public Level051Obj[] arrObj;

	public AudioSource magicAudio;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void checkFinish(){
		for (int i =0; i<arrObj.Length; i++) {

			// This is the quaternion's z component, which is zero when there is no rotation about
			// z; any piece with a non-zero z stops the check.
			if(arrObj[i].transform.rotation.z!=0){
				return;
			}

		}
		magicAudio.Play();
		Invoke ("Finish",1);

		for (int i =0; i<arrObj.Length; i++) {
			
			// Turning off the colliders stops further touches once the puzzle is solved.
			arrObj[i].GetComponent<BoxCollider2D>().enabled = false;
			
		}
	}

	public void Finish(){
		gameObject.GetComponent<Animator>().SetTrigger("hide");
		GameObject.Find("Exit").GetComponent<Exit>().open();
	}
}
