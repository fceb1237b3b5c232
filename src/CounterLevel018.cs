/*
 * One counter on a board that shows either a black or a white piece, using the Level018Controller
 * found in a parent. A tap places black, which also deactivates the other counters through the
 * controller; showWhite places white and restarts the level when the controller's white check
 * passes.
 */
using UnityEngine;

public class CounterLevel018 : MonoBehaviour {
	
	public GameObject white;
	public GameObject black;
	private Level018Controller controller;

	// Use this for initialization
	void Start () {
		controller = GetComponentInParent<Level018Controller>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void showBlack ()
	{
		if(!black.activeSelf && !white.activeSelf)
		{
			black.SetActive(true);
			controller.GetComponent<AudioSource>().Play();
			controller.deactivateAll();
		}
		// Runs even when the counter was already set, so every tap rechecks for a finish.
		controller.werifikationFinish();
	}

	public void showWhite ()
	{
		if(!black.activeSelf && !white.activeSelf)
		{
			white.SetActive(true);
			controller.GetComponent<AudioSource>().Play();
			if(controller.WerificationWhite()){
				controller.restartLevel();
			}
		}
	}

	public bool isActive ()
	{
		if(!white.activeSelf && !black.activeSelf)
		{ 
			return false;
		}else
		{ 
			return true;
		}
	}

	private void OnTouchDown(Vector2 pos)
	{
		showBlack ();
	}

	public bool isBlack ()
	{
		if(black.activeSelf)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	public bool isWhite ()
	{
		if(white.activeSelf)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	public void resetButton ()
	{
		white.SetActive(false);
		black.SetActive(false);
	}
}
