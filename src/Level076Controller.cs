/*
 * Runs level 76 as a chain of steps. showVanna2 sets step 1, showProbirka 2, addVoterInProbirka1
 * 3, showKoron 4, hideProbirka 5 and showProbirka2 6. Each method checks for the step it expects,
 * so a call out of order does nothing. Most steps use up the active inventory item and make the
 * next entity pickable. showWeter2 has no step check. Three seconds after it runs, both probirka
 * objects slide away and label350 appears.
 */
using UnityEngine;

public class Level076Controller : MonoBehaviour {

	public GameObject vanna2;
	public GameObject probirka;
	public GameObject koron;
	public GameObject woterInVanna2;
	public GameObject probirka2Ent;
	public GameObject probirka2;
	public GameObject postament;
	public GameObject woter2;
	public GameObject label350;
	public int step;
	void Start () {
		step = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showVanna2 ()
	{
		vanna2.GetComponent<SpriteRenderer>().enabled = true;
		step = 1;
	}

	public void showProbirka ()
	{
		probirka.SetActive (true);
		step = 2;
		GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
	}

	public void addVoterInProbirka1 ()
	{
		// This check accepts any step of 1 or more while vanna2 is visible, unlike the exact-step
		// checks in the other methods.
		if (step >= 1 && vanna2.GetComponent<SpriteRenderer>().enabled) {
			// Full opacity shows the probirka as filled; showKoron then requires the step 3 set
			// here.
			probirka.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
			probirka.GetComponent<AudioSource> ().Play ();
			step = 3;
			GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
		}
	}

	public void showKoron ()
	{
		if (step == 3) {
			
			koron.SetActive (true);
			koron.GetComponent<AudioSource> ().Play ();
			probirka.GetComponent<AudioSource> ().Play ();
			woterInVanna2.SetActive (true);
			GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
			vanna2.GetComponent<Entity> ().clickToPickUpTurnOn ();
			step = 4;
		}
	}

	public void hideProbirka ()
	{
		if (step == 4) {
			// Moves probirka 2.5 right and 1.5 down over 0.5 s, then enables the next entity to
			// pick up.
			TweenPosition.Begin (probirka, 0.5f, new Vector3 (probirka.transform.position.x + 2.5f, probirka.transform.position.y - 1.5f, probirka.transform.position.z));
			step = 5;
			probirka2Ent.GetComponent<Entity> ().clickToPickUpTurnOn ();
		}
	}

	public void showProbirka2 ()
	{
		if (step == 5) {
			
			probirka2.SetActive (true);
			// Switching off the postament collider stops it from receiving further touches or
			// triggers.
			postament.GetComponent<BoxCollider2D>().enabled = false;
			step = 6;
			GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
		}
	}

	public void showWeter2 ()
	{
		// Starting at zero y scale lets the 0.5 s tween grow woter2 vertically to full size.
		woter2.transform.localScale = new Vector3 (1, 0, 1);
		woter2.SetActive (true);
		TweenScale.Begin (woter2, 0.5f, new Vector3 (1, 1, 1));

		GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
		Invoke ("hideProbirka2", 3f);
		probirka.GetComponent<AudioSource> ().Play ();

	}

	void hideProbirka2 ()
	{
		GetComponent<AudioSource> ().Play ();
		// Applies the same 2.5 right, 1.5 down offset as hideProbirka, measured from wherever
		// probirka is at that moment.
		TweenPosition.Begin (probirka, 0.5f, new Vector3 (probirka.transform.position.x + 2.5f, probirka.transform.position.y - 1.5f, probirka.transform.position.z));
		TweenPosition.Begin (probirka2, 0.5f, new Vector3 (probirka2.transform.position.x + 2f, probirka2.transform.position.y - 1.5f, probirka2.transform.position.z));
		TweenScale.Begin(probirka2, 0.5f, new Vector3(0.6f, 0.6f, 1));
		label350.SetActive (true);
	}
}
