using UnityEngine;

public class ShakeListener : MonoBehaviour {
	public string message;
	public float shakeAcceleration = 2f;

	private Vector3 lastAcceleration;

	void Start () {
		lastAcceleration = Input.acceleration;
	}

	// A shake is a jump in the acceleration between two frames; while enabled, the first one sends
	// the message up from this object.
	void Update () {
		Vector3 acceleration = Input.acceleration;
		if ((acceleration - lastAcceleration).magnitude > shakeAcceleration) {
			enabled = false;
			gameObject.SendMessageUpwards (message);
		}
		lastAcceleration = acceleration;
	}
}
