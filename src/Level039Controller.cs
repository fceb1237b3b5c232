/*
 * Opens the exit only when every object in arrObj is inactive; the first active entry ends the
 * check.
 */
using UnityEngine;

public class Level039Controller : MonoBehaviour {
	public GameObject[] arrObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void checkFinish () {
	
		for(int i=0;i<arrObj.Length;i++){
			if(arrObj[i].activeSelf){
				return;
			}
		}
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
	}
}
