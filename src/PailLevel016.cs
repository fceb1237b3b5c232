/*
 * The pail moves sideways by device tilt in FixedUpdate while it is not being touched, staying
 * near x between -2 and 2, and its label follows its x. eggAdd and eggRemove keep eggCount within
 * 0 to 30 and show it as a two-digit count after 30/; reaching 30 opens the exit and hides the
 * egg.
 */
using UnityEngine;

public class PailLevel016 : MonoBehaviour {

	public GameObject label;

	public int eggCount;

	public bool isTouch;

	public float speed = 0.05f;

	// Use this for initialization
	void Start () {
		isTouch = false;
	}
	
	// Update is called once per frame
	void Update () {

		label.transform.position = new Vector3
			(gameObject .transform.position.x,
			 label.transform.position.y,
			 label.transform.position.z);
	}

	void OnTouchDown(Vector2 pos)
	{
		isTouch = true;
	}

	void OnTouchUp ()
	{
		isTouch = false;
	}

	void FixedUpdate ()
	{
		if(!isTouch)
		{
			if(Input.acceleration.x > 0.2f){
				// Movement stops only once x passes 2, so the pail can end up to one speed step
				// beyond the bound.
				if(gameObject.transform.position.x < 2)
				{
					gameObject.transform.position = new Vector3
						(gameObject.transform.position.x + speed,
						 gameObject.transform.position.y,
						 gameObject.transform.position.z);
				}
			}else if(Input.acceleration.x < -0.2f){
				if(gameObject.transform.position.x > -2)
				{
					gameObject.transform.position = new Vector3
						(gameObject.transform.position.x - speed,
						 gameObject.transform.position.y,
						 gameObject.transform.position.z);
				}
			}
		}
	}

	public void eggAdd ()
	{
		if(eggCount < 30)
			eggCount += 1;

		if(eggCount > 9){
			label.GetComponent<UILabel>().text = "30/" + eggCount;
		}else{
			// Pads single digits, so 7 eggs shows as 30/07.
			label.GetComponent<UILabel>().text = "30/0" + eggCount;
		}

		if(eggCount == 30){
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
			GameObject.Find ("egg").SetActive(false);
		}
	}

	public void eggRemove ()
	{
		if(eggCount > 0)
			eggCount -= 1;
		
		if(eggCount > 9){
			label.GetComponent<UILabel>().text = "30/" + eggCount;
		}else{
			label.GetComponent<UILabel>().text = "30/0" + eggCount;
		}
	}
}
