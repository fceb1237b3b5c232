/*
 * Runs a fight against two soldiers with a knife, using one attak counter shared by both. Each
 * attack alternates the knife and knife2 animations by counter parity. The attack made when the
 * counter is 5, the sixth overall across both soldiers, disables that soldier's collider and calls
 * its kill method 0.4 seconds later, which plays the kill animation and opens the exit.
 * killSoldier1 and killSoldier2 end a soldier directly, drop the knife beside it and resize the
 * other soldier's collider.
 */
using UnityEngine;

public class Level012Listener : MonoBehaviour {

	public GameObject soldier1;
	public GameObject soldier2;
	public GameObject knife;

	/// <summary>
	/// Counts attacks on either soldier and is never reset here.
	/// </summary>
	private int attak;

	// Use this for initialization
	void Start ()
	{
		attak = 0;
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void killSoldier1 ()
	{
		soldier1.GetComponent<Animator>().SetTrigger("kill");
		soldier1.GetComponent<BoxCollider2D>().enabled = false;
		soldier1.GetComponent<AudioSource>().Play ();

		knife.transform.position = new Vector3 (-1.65F, -1F, knife.transform.position.z);
		knife.GetComponent<BoxCollider2D> ().enabled = true;

		// Gives soldier2 a 1.52 by 3.23 collider centred on the object.
		soldier2.GetComponent<BoxCollider2D> ().size = new Vector2 (1.52f, 3.23f);
		soldier2.GetComponent<BoxCollider2D> ().offset = new Vector2 (0, 0);
	}
	
	public void killSoldier2 ()
	{
		soldier2.GetComponent<Animator>().SetTrigger("kill");
		soldier2.GetComponent<BoxCollider2D>().enabled = false;
		soldier1.GetComponent<AudioSource> ().Play ();

		knife.transform.position = new Vector3 (1.38F, -1F, knife.transform.position.z);
		knife.GetComponent<BoxCollider2D> ().enabled = true;

		soldier1.GetComponent<BoxCollider2D> ().size = new Vector2 (1.52f, 3.23f);
		soldier1.GetComponent<BoxCollider2D> ().offset = new Vector2 (0, 0);
	}

	public void attakSoldier1 ()
	{
		knife.GetComponent<AudioSource> ().Play ();
		if (attak % 2 == 0) {
			soldier1.GetComponent<Animator> ().SetTrigger ("knife");
		} else {
			soldier1.GetComponent<Animator> ().SetTrigger ("knife2");
		}
		// Only the value 5 matters; later attacks pass 5 and trigger no kill.
		if(attak == 5){
			soldier1.GetComponent<BoxCollider2D>().enabled = false;
			Invoke("kill1", 0.4f);
		}

		attak++;
	}

	public void attakSoldier2 ()
	{
		knife.GetComponent<AudioSource> ().Play ();
		if (attak % 2 == 0) {
			soldier2.GetComponent<Animator> ().SetTrigger ("knife");
		} else {
			soldier2.GetComponent<Animator> ().SetTrigger ("knife2");
		}
		if(attak == 5){
			soldier2.GetComponent<BoxCollider2D>().enabled = false;
			Invoke("kill2", 0.4f);
		}
		attak++;
	}

	void kill1 ()
	{
		soldier1.GetComponent<Animator> ().SetTrigger ("kill");
		soldier1.GetComponent<AudioSource> ().Play ();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
	}

	void kill2 ()
	{
		soldier2.GetComponent<Animator> ().SetTrigger ("kill");
		soldier1.GetComponent<AudioSource> ().Play ();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
	}


}
