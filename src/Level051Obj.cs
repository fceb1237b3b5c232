using UnityEngine;

/// <summary>
/// Starts each piece at a random rotation with an animation and, on each touch, advances it and
/// asks the listener to check for a finish.
/// </summary>
public class Level051Obj : MonoBehaviour {
	private int currentRiotation; // 0 - 1,  1- 2,  2 - 3,  3 - 4
	public Level051Listener controller;

	void Start () {
		// The integer Random.Range(1, 5) returns 1 to 4.
		currentRiotation = Random.Range (1, 5);
		if(currentRiotation!=2&&currentRiotation!=3&&currentRiotation!=4){
			gameObject.GetComponent<Animator>().SetTrigger("go");
			currentRiotation = 0;
		}

		// The checks run in rising order and each lowers the value by one, so a value is never
		// matched twice; for example 3 becomes 2 only after the check for 2 has already run.
		if(currentRiotation==2){
			gameObject.GetComponent<Animator>().SetTrigger("go2");
			currentRiotation = 1;
		}
		if(currentRiotation==3){
			gameObject.GetComponent<Animator>().SetTrigger("go3");
			currentRiotation = 2;
		}
		if(currentRiotation==4){
			gameObject.GetComponent<Animator>().SetTrigger("go4");
			currentRiotation = 3;
		}
	}

	void OnTouchDown(Vector2 pos){
		gameObject.GetComponent<Animator>().SetTrigger("go");
		controller.GetComponent<AudioSource> ().Play ();
		// The check runs 0.5 seconds later, so it sees the rotation after the animation has had
		// that time to run.
		Invoke ("checkFinis",0.5f);
	}

	void checkFinis(){
		controller.checkFinish ();
	}
	
	void Update () {
	
	}
}
