/*
 * Builds a code from entered symbols and compares it with the password after each one.
 */
using UnityEngine;

public class Level050Controller : MonoBehaviour {
	public string password;
	private string value;
	public AudioSource errorAudio;
	void Start () {
		value = string.Empty;
	}
	
	void Update () {
	
	}

	public void addText(string s){
		value += s;
		checkPassword ();
		Debug.Log (value);
	}

	void checkPassword(){
		// Each partial entry must be a prefix of the password. With the password "123", "1" is
		// kept, "13" resets, and "123" finishes.
		if(value.Length<password.Length) {
			if(!value.Equals(password.Substring(0,value.Length))){
				reset ();
			}
		}else{
			// An entry as long as or longer than the password resets unless it matches exactly.
			if(value.Length==password.Length&&value.Equals(password)){
				finish ();
			}else{
				reset ();
			}
		}
	}

	void reset(){
		value = string.Empty;
		errorAudio.Play ();
	}

	void finish(){
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();

		GetComponent<Animator> ().SetTrigger ("finish");
	}
}
