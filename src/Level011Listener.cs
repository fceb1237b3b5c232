/*
 * Each of the four show methods reveals one clothing sprite by enabling its SpriteRenderer and
 * plays a sound, then verifikation checks all four. Once every renderer is enabled, the man's
 * man_go trigger fires and the exit opens after a delay. The items can be shown in any order.
 */
using UnityEngine;

public class Level011Listener : MonoBehaviour {

	public GameObject leg_right;
	public GameObject leg_left;
	public GameObject jaket;
	public GameObject pen;
	public GameObject man;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showLegRight ()
	{
		leg_right.GetComponent<SpriteRenderer> ().enabled = true;
		GetComponent<AudioSource> ().Play ();
		verifikation ();
	}

	public void showLegLeft ()
	{
		leg_left.GetComponent<SpriteRenderer> ().enabled = true;
		GetComponent<AudioSource> ().Play ();
		verifikation ();
	}

	public void showJaket ()
	{
		jaket.GetComponent<SpriteRenderer> ().enabled = true;
		GetComponent<AudioSource> ().Play ();
		verifikation ();
	}

	public void showPen ()
	{
		pen.GetComponent<SpriteRenderer> ().enabled = true;
		GetComponent<AudioSource> ().Play ();
		verifikation ();
	}

	/// <summary>
	/// Once all four are showing, any further show call fires the trigger and opens the exit again.
	/// </summary>
	void verifikation ()
	{
		if(leg_left.GetComponent<SpriteRenderer> ().enabled && 
		   leg_right.GetComponent<SpriteRenderer> ().enabled &&
		   jaket.GetComponent<SpriteRenderer> ().enabled &&
		   pen.GetComponent<SpriteRenderer> ().enabled)
		{
			man.GetComponent<Animator>().SetTrigger("man_go");
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_2();
		}
	}

}
