/*
 * Checks a password entered from point buttons. addText appends one symbol and checks the entry.
 * If the entry stops matching the start of password, or reaches full length and is wrong, reset
 * clears it, hides all point sprites and plays the error sound. An exact match opens the exit and
 * fires "hide".
 */
using UnityEngine;

public class Level030Controller : MonoBehaviour {
	public string password;
	private string value;
	public AudioSource errorAudio;
	public GameObject[] points;
	// Use this for initialization
	void Start () {
		value = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void addText(string s)
	{
		value += s;
		checkPassword ();
		Debug.Log (value);
	}

	private void checkPassword()
	{
		if (value.Length < password.Length) {
			// Example with password "123": entry "1" passes, but "13" fails because it differs
			// from "12", so reset runs at once.
			if (!value.Equals (password.Substring (0, value.Length))) {
				reset ();
			}
		} else if (value.Length == password.Length)
		{
			if(value.Equals(password))
				finish();
			else
				reset ();
		}
	}

	private void reset()
	{
		value = string.Empty;
		for (int i = 0; i < points.Length; i++) {
			points[i].GetComponent<SpriteRenderer>().enabled = false;
		}
		errorAudio.Play ();
	}

	private void finish()
	{
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		gameObject.GetComponent<Animator> ().SetTrigger ("hide");
	}
}
