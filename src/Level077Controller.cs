/*
 * Tracks nine round objects and uses each one's local x scale as its state. A scale of 1 means not
 * done. Each round activate method shrinks its round to 0.8 and makes it opaque. After every
 * activation, CheckFinish looks for rounds still at scale 1. When none remain, it opens the exit
 * and slides this object to (0, 5, 0). gerlKill puts every round back to scale 1 at 40% alpha.
 */
using UnityEngine;

public class Level077Controller : MonoBehaviour {
	/// <summary>
	/// The activate methods use indices 0 to 8, so the array needs at least nine entries.
	/// </summary>
	public GameObject[] arrRound;
	public AudioSource cryAudio;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void round0Activate()
	{
		arrRound[0].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		arrRound[0].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		CheckFinish();
	}

	public void round1Activate()
	{
		arrRound[1].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		arrRound[1].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		CheckFinish ();
	}

	public void round2Activate()
	{
		arrRound[2].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		arrRound[2].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		CheckFinish();
	}

	public void round3Activate()
	{
		arrRound[3].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		arrRound[3].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		CheckFinish();
	}

	public void round4Activate()
	{
		arrRound[4].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		arrRound[4].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		CheckFinish();
	}

	public void round5Activate()
	{
		arrRound[5].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		arrRound[5].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		CheckFinish();
	}

	public void round6ctivate()
	{
		arrRound[6].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		arrRound[6].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		CheckFinish();
	}

	public void round7Activate()
	{
		arrRound[7].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		arrRound[7].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		CheckFinish();
	}

	public void round8Activate()
	{
		arrRound[8].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		arrRound[8].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		CheckFinish();
	}

	/// <summary>
	/// The sound plays on every call, whether or not the puzzle is complete.
	/// </summary>
	public void CheckFinish()
	{
		GetComponent<AudioSource>().Play();
		for (int i = 0; i < arrRound.Length; i++) {
			// The exact comparison holds because this class sets scale only to 1 or 0.8. A round
			// with any other x scale counts as done.
			if (arrRound[i].transform.localScale.x == 1f) {
				return;
			}
		}
		GameObject.Find ("Exit").GetComponent<Exit>().openDelayed_05();
		TweenPosition.Begin(gameObject, 0.6f, new Vector3 (0f, 5f, 0f));
	}

	public void gerlKill ()
	{
		cryAudio.Play ();
		for (int i = 0; i < arrRound.Length; i++) {			
			// Setting scale 1 marks every round as not done again, so all of them must be
			// activated once more.
			arrRound[i].transform.localScale = new Vector3(1f, 1f, 1f);
			arrRound[i].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.4f);
		}
	}
}
