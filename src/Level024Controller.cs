/*
 * Builds a code from the strings passed to addText and checks it against password after each
 * entry. A wrong prefix or a wrong full-length entry clears the input and plays errorAudio. An
 * exact match opens the exit.
 */
using UnityEngine;

public class Level024Controller : MonoBehaviour
{
    public string password;
   
    private string value;
    public AudioSource errorAudio;

    void Start()
    {
        value = string.Empty;
	}
    void Update()
    {
	
    }

    public void addText(string s)
    {
        value += s;
        checkPassword();
        Debug.Log(value);
    }

    private void checkPassword()
    {

        // Each prefix is checked as it is typed. With password 1234, the input 13 is rejected at
        // the second entry, not after four.
        if (value.Length < password.Length)
        {
            if (!value.Equals(password.Substring(0, value.Length)))
            {
                reset();
            } 
        } else if (value.Length == password.Length)
        {
            if (value.Equals(password))
            {
                finish();
            }
            else
            {
                reset();
            }
        }
    }

    private void reset()
    {
        value = string.Empty;
        errorAudio.Play();
    }

    private void finish()
    {
        GameObject.Find("Exit").GetComponent<Exit>().open();
    }
}
