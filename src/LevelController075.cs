/*
 * Holds level 75's objects and a step counter that other scripts read and write. rotateRound sets
 * step to 2 and Lever075 advances it to 3. showBolt acts only after round's sprite is shown.
 * openDoor opens the exit only when sword's sprite alpha has reached 1, and plays swordAudio
 * either way.
 */
using UnityEngine;

public class LevelController075 : MonoBehaviour {

	public GameObject round;
	public GameObject star5;
	public GameObject bolt;
	public GameObject sword;
	public GameObject cep;
	public GameObject roundEnt;
	public int step;
	public AudioSource swordAudio;

	void Start () {
		playAydio();
		step = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showRound ()
	{
		round.GetComponent<SpriteRenderer> ().enabled = true;
	}

	public void playAydio() 
	{
		GetComponent< AudioSource >().Play ();
		// Schedules itself again every 0.19 s, so the sound restarts over and over for as long as
		// this component runs.
		Invoke ("playAydio", 0.19f);
	}

	public void showBolt ()
	{
		if (round.GetComponent<SpriteRenderer> ().enabled) {
			bolt.SetActive (true);
			GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
		}
	}

	public void rotateRound ()
	{
		step = 2;
		// Once parented, round follows star5's movement and rotation.
		round.transform.parent = star5.transform;

	}

	public void openDoor ()
	{
		swordAudio.Play ();
		if (sword.GetComponent<SpriteRenderer>().color.a >= 1) {
			GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_05 ();
			GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
			TweenScale.Begin (cep, 0.05f, new Vector3 (0, 0, 0));
		}
	}

	public void roundEntShow ()
	{
		TweenPosition.Begin (roundEnt, 0.5f, new Vector3 (roundEnt.transform.position.x - 2f, roundEnt.transform.position.y, roundEnt.transform.position.z));
		TweenRotation.Begin (roundEnt, 0.5f, Quaternion.Euler (new Vector3 (0f, 0f, 180f)));

		roundEnt.GetComponent<AudioSource> ().Play();
	}
}
