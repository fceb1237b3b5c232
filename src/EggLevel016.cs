/*
 * An egg falls at speed units per second and is caught when its x is within pailWith of the pail's
 * x and its y is between -1 and -0.75. A catch respawns the egg, plays the pail's sound and
 * animation, adds one to PailLevel016's count and speeds the fall by 0.5; an egg below -2.2 takes
 * one off the count. StartEgg picks one of three chickens, pulses it larger and drops the egg from
 * above it.
 */
using UnityEngine;

public class EggLevel016 : MonoBehaviour {
	
	private GameObject pail;
	
	public float pailWith = 0.5F;

	private GameObject chicken_L;
	private GameObject chicken_R;
	private GameObject chicken_C;

	private float speed = 2F;

	// Use this for initialization
	void Start () {
		pail = GameObject.Find ("pail");
		chicken_L = GameObject.Find ("chicken_L");
		chicken_R = GameObject.Find ("chicken_R");
		chicken_C = GameObject.Find ("chicken_C");
		StartEgg ();
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.position = new Vector3 (gameObject.transform.position.x, 
		                                             gameObject.transform.position.y - Time.deltaTime*speed,
		                                             gameObject.transform.position.z);

			if(gameObject.transform.position.x > pail.transform.position.x-pailWith)
				if(gameObject.transform.position.x < pail.transform.position.x+pailWith)
					if(gameObject.transform.position.y < -0.75f)
						if(gameObject.transform.position.y > -1f)
			{
					StartEgg ();
					pail.GetComponent<AudioSource>().Play();
					pail.GetComponent<Animator>().SetTrigger("anim1");
					pail.GetComponent<PailLevel016>().eggAdd();
					// Speed goes 2, 2.5, 3, 3.5, 4 and then stops, since 4 fails the check.
					if(speed < 4)
						speed += 0.5F;
				}

		if(gameObject.transform.position.y < -2.2f)
		{
			pail.GetComponent<PailLevel016>().eggRemove();
			StartEgg();
			GetComponent<AudioSource>().Play();
		}
	}

	public void StartEgg ()
	{
		// The integer Range(1,4) excludes 4, so option is 1, 2 or 3.
		int option = Random.Range (1,4);

		float x = 0;

		if(option == 1)
		{
			TweenScale.Begin (chicken_L, 0.1F, new Vector3(-1.1F, 1.1F, 1F));
			x = -1.9f;
		}
		if(option == 2)
		{
			TweenScale.Begin (chicken_C, 0.1F, new Vector3(1.1F, 1.1F, 1F));
			x = 0f;
		}
		if(option == 3)
		{
			TweenScale.Begin (chicken_R, 0.1F, new Vector3(1.1F, 1.1F, 1F));
			x = 1.9f;
		}
		chicken_L.GetComponent<AudioSource>().Play();
		Invoke ("ChickenScale", 0.1F);
		gameObject.transform.position = new Vector3 (x, 3.3f, 
		                                             gameObject.transform.position.z);
	}

	void ChickenScale ()
	{
		TweenScale.Begin (chicken_L, 0.1F, new Vector3(-1F, 1F, 1F));
		TweenScale.Begin (chicken_R, 0.1F, new Vector3(1F, 1F, 1F));
		TweenScale.Begin (chicken_C, 0.1F, new Vector3(1F, 1F, 1F));
	}

}
