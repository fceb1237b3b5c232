/*
 * Opens the exit once no active MessageLevel034 is left. FindObjectsOfType skips inactive objects,
 * so each message that deactivates itself counts as delivered.
 */
using UnityEngine;

public class Level034Controller : MonoBehaviour {
    MessageLevel034[] arrObject;
	// Use this for initialization
	void Start () {
	
	}

    void Awake()
    {
        arrObject = FindObjectsOfType<MessageLevel034>();
        Debug.Log("lench = " + arrObject.Length);
    }

	// Update is called once per frame
	void Update () {
	
	}

    public void CheckFinish()
    {
        // The search runs on every call rather than using the cached array, so the count reflects
        // messages hidden since Awake.
        if (FindObjectsOfType<MessageLevel034>().Length == 0)
        {
            GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
        }
    }
}
