/*
 * Hides this button at start when the Sound preference is 1 or unset (GetInt defaults to 1), and
 * whenever it is clicked.
 */
using UnityEngine;

public class SoundButtonVisible : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            gameObject.SetActive(false);
        }
	}
    void OnClick()
    {
        gameObject.SetActive(false);
    }
    void Update()
    {
	
    }
}
