/*
 * Runs level 78 through step. addBalon sets 1. addGorelka needs 1 and sets 2. GorelkaLevel078
 * moves 2 to 3. showFire needs 3, sets 4 and enables the three MeshokLevel078 colliders. Each
 * meshok removal calls checkFinish. Once all three report isRemove, shar moves over 4 seconds and
 * the exit opens.
 */
using UnityEngine;

public class Level078Controller : MonoBehaviour {

	public GameObject gorelka;
	public GameObject balon;
	public GameObject shar;
	public GameObject fire;
	public MeshokLevel078 m1;
	public MeshokLevel078 m2;
	public MeshokLevel078 m3;
	/// <summary>
	/// Start does not set this, so it begins at 0 unless the scene gives it another value.
	/// </summary>
	public int step;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void addBalon ()
	{
		balon.GetComponent<SpriteRenderer>().enabled = true;
		step = 1;
	}

	public void addGorelka ()
	{
		if (step == 1) {
			gorelka.SetActive (true);
			step = 2;
			GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
			balon.GetComponent<BoxCollider2D>().enabled = false;
		} 
	}

	public void showFire ()
	{
		if (step == 3)
		{
			fire.SetActive (true);
			fire.GetComponent<AudioSource> ().Play ();
			step = 4;
			// Switching off gorelka's collider here stops further touches from changing step.
			gorelka.GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
			m1.GetComponent<BoxCollider2D>().enabled = true;
			m2.GetComponent<BoxCollider2D>().enabled = true;
			m3.GetComponent<BoxCollider2D>().enabled = true;
		}
	}

	public void checkFinish ()
	{
		if (m1.isRemove && m2.isRemove && m3.isRemove) {
			TweenPosition.Begin (shar, 4f, new Vector3 (-3.5f, 7f, shar.transform.position.z));
			shar.GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_2 ();
		}
	}
}
