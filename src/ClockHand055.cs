/*
 * Lets the player turn this minute hand by dragging around its screen position, and
 * littleClockHand follows at one twelfth of each change. Awake stores both hands' starting
 * rotations in the scene as the answer, then hides both hands and zeroes their rotations. On
 * release, if both hands are within their angle ranges of the answer, the exit opens and every
 * arrClock object is moved to the origin, shrunk and turned.
 */
using UnityEngine;

public class ClockHand055 : MonoBehaviour
{
	public GameObject littleClockHand;
	public float hoursAngleRange;
	public float minutesAngleRange;
	
	
	private Quaternion requiredHoursAngle;
	private Quaternion requiredMinutesAngle;
	
	private Vector2 itemPos;
	private Vector2 dragStart;
	private Vector2 drag;
	private Quaternion startRotation;

	public GameObject[] arrClock;
	
	void Awake()
	{
		// The screen position is taken only once, so drag angles are measured around where the
		// hand was on screen at Awake.
		itemPos = Camera.main.WorldToScreenPoint (transform.position);
		requiredHoursAngle = littleClockHand.transform.localRotation;
		requiredMinutesAngle = transform.localRotation;
		
		gameObject.SetActive (false);
		littleClockHand.SetActive (false);
		
		transform.localRotation = Quaternion.Euler(Vector3.zero);
		littleClockHand.transform.localRotation = Quaternion.Euler(Vector3.zero);
	}	

	void OnTouchDown (Vector2 pos)
	{
		dragStart = pos - itemPos;
		startRotation = transform.localRotation;
	}

	void OnTouchDrag (Vector2 pos) 
	{
		if (!GetComponent<Collider2D> ().enabled) {
			return;			
		}
		
		if (!GetComponent<AudioSource> ().isPlaying) {
			GetComponent<AudioSource> ().Play ();
		}
		drag = pos - itemPos;
		
		// This is the rotation from the vector at touch down to the current vector, applied on top
		// of the hand's rotation at touch down.
		Quaternion rotation = Quaternion.FromToRotation(dragStart, drag);
		rotation *= startRotation;
		// prevl keeps only the change since the previous drag event, which is what the hour hand
		// needs.
		Quaternion prevl=(Quaternion.Inverse(transform.localRotation))*rotation;
		transform.localRotation = rotation;
		
		
		Vector3 v = prevl.eulerAngles;
		
		// Euler z comes in the range 0 to 360. Values above 300 are taken as negative turns, so
		// 350 becomes -10 and the hour hand turns by -10/12.
		if(v.z > 300) {
			v.z = - 360f +v.z;
		}
		
		v.z /= 12;
		
		littleClockHand.transform.Rotate (v);
	}
	
	void OnTouchUp()
	{
		float hoursDiff = Quaternion.Angle(littleClockHand.transform.localRotation, requiredHoursAngle);
		float minutesDiff = Quaternion.Angle(transform.localRotation, requiredMinutesAngle);
		
		GetComponent<AudioSource> ().Play ();
		
		// Both hands must match. A correct minute hand with a wrong hour hand only plays the
		// sound.
		if (hoursDiff < hoursAngleRange && minutesDiff < minutesAngleRange) 
		{	
			GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_05 ();
			arrClock[0].GetComponent<AudioSource>().Play();
			for (int i = 0; i < arrClock.Length; i ++) {
				TweenPosition.Begin (arrClock[i], 0.5f, new Vector3(0f, 0f, arrClock[i].transform.position.z));
				TweenScale.Begin (arrClock[i], 1f, new Vector3(0f, 0f, 0f));
				TweenRotation.Begin (arrClock[i], 1f, Quaternion.Euler(new Vector3(0f, 0f, 180f)));
			}		
		}
	}
}
