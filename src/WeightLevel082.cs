/*
 * Each touch lowers this weight by 0.5 units and counts a step. isFinish is true only when the
 * count equals needStep, and the controller is asked to check after every touch.
 */
using UnityEngine;

public class WeightLevel082 : MonoBehaviour {

	private Vector3 startPos;
	public int needStep;
	private int currentStep;
	private float speed = 0.5f;
	public bool isFinish;
	private Level082Controller controller;
	void Start () {
		controller = GameObject.Find ("Items").GetComponent<Level082Controller> ();
		currentStep = 0;
		startPos = gameObject.transform.position;
		isFinish = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown (Vector2 pos) 
	{
		currentStep = currentStep + 1;
		if (currentStep == needStep) {
			isFinish = true;
		} else {
			isFinish = false;
		}
		// Steps 1 to 8 move the weight down. The ninth touch resets the count to 0 and returns it
		// to start. Example with needStep 3: three touches leave it 1.5 below start with isFinish
		// set.
		if (currentStep <= 8) {
			TweenPosition.Begin (gameObject, 0.2f, new Vector3 (startPos.x, startPos.y - speed * currentStep, startPos.z));
		} else {
			currentStep = 0;
			TweenPosition.Begin (gameObject, 0.2f, new Vector3 (startPos.x, startPos.y, startPos.z));
		}
		GetComponent<AudioSource> ().Play ();
		controller.checkFinish ();
	}

	public void goTuStartPos ()
	{
		GetComponent<AudioSource> ().Play ();
		TweenPosition.Begin (gameObject, 1f, startPos);
	}


}
