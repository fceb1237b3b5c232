/*
 * Runs the tree-and-car level as a state machine on step. At step 0, tilting left moves the car
 * away and sets step 1. Axe hits animate tree1 until step 7, and one more hit fells it, setting
 * step 8. A hammer while tree1 is rotated far enough swaps in tree2. The saw and hammer then turn
 * tree2 into tree5 and tree5 into tree4. Tree4Level037 sets step 20, after which tilting right
 * brings the car back and opens the exit.
 */
using UnityEngine;

public class Level037Controller : MonoBehaviour {
	public GameObject tree1;
	public GameObject tree2;
	public GameObject tree5;
	public GameObject tree4;
	public GameObject tree_car;
	public GameObject car;
	/// <summary>
	/// Public so that Tree4Level037 can jump it to 20.
	/// </summary>
	public int step;
	public AudioSource sawAudio;
	public AudioSource hammerAudio;
	public AudioSource magicAudio;

	// Use this for initialization
	void Start () {
		step = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// The tilt checks run every frame, and hideOrShowCar only acts at step 0 or 20.
		hideOrShowCar ();
	}

	public void tree1SetAnim2(){
		tree1.GetComponent<Animator> ().SetTrigger ("anim2");
	}

	public void tree1SetAnim3(){
		tree1.GetComponent<Animator> ().SetTrigger ("anim3");
	}

	public void tree1SetAnim2Ax(){
		// From step 1, six hits each play anim2 and reach 7. The seventh plays anim3 and tree1's
		// sound, giving 8. Further calls do nothing.
		if (step < 7) {
			GetComponent<AudioSource> ().Play ();
			tree1.GetComponent<Animator> ().SetTrigger ("anim2");
			step++;
		} else if (step == 7) {
			tree1.GetComponent<AudioSource> ().Play ();
			tree1.GetComponent<Animator> ().SetTrigger ("anim3");
			step ++;
		}
	}

	public void showTree2(){
		if (step == 8) {
			// Rotation.z is the quaternion component, not an angle in degrees.
			if(tree1.transform.rotation.z < -0.6f)
			{
				hammerAudio.Play ();
				// The swap waits 1 s so the hammer sound plays before tree2 appears.
				Invoke("showTree2_2", 1);
				step ++;
			}
		}
	}

	public void showTree5(){
		sawAudio.Play ();
		Invoke ("showTre5_2", 1);
	}

	private void showTre5_2(){
		tree5.SetActive (true);
		tree2.SetActive (false);
		magicAudio.Play ();
	}

	public void showTree4(){
		hammerAudio.Play ();
		Invoke ("showTre4_2", 1);
	}

	private void showTre4_2(){
		tree4.SetActive (true);
		tree5.SetActive (false);
		tree_car.SetActive (true);
		magicAudio.Play ();
	}
	
	private void showTree2_2(){
		tree2.SetActive (true);
		tree1.SetActive (false);
		magicAudio.Play ();
	}

	public void tree1SetAnim3Saw(){
		if (step < 7) {
			sawAudio.Play ();
			// The saw jumps the count straight to 7, so the delayed tree1SetAnim2Ax takes the
			// felling branch.
			step = 7;
			Invoke ("tree1SetAnim2Ax", 1.5f);
		}
	}

	public void hideOrShowCar(){
		if (step == 0) {
			if(Input.acceleration.x < -0.5){
				step ++;
				// The target is relative to the current position: 4 units left here, and 4 units
				// right at step 20.
				TweenPosition.Begin (car, 1, new Vector3(car.transform.position.x - 4, car.transform.position.y, car.transform.position.z));
				GetComponent<AudioSource> ().Play ();
			}
		}
		if (step == 20) {
			if (Input.acceleration.x > 0.5f) {
				step ++;
				TweenPosition.Begin (car, 1, new Vector3(car.transform.position.x + 4, car.transform.position.y, car.transform.position.z));
				GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
				GetComponent<AudioSource> ().Play ();
			}
		}
	}
}
