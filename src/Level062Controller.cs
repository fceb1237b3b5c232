using UnityEngine;

public class Level062Controller : MonoBehaviour {
	GameObject Liana1;
	GameObject Liana2;
	GameObject Liana3;

	private bool isOpenDoor;
	// Use this for initialization
	void Start () {
		Liana1 = GameObject.Find ("l1");
		Liana2 = GameObject.Find ("l2");
		Liana3 = GameObject.Find ("l3");

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CheckFinish(){
		bool l1 = Liana1.GetComponent<BoxCollider2D> ().enabled;
		bool l2 = Liana2.GetComponent<BoxCollider2D> ().enabled;
		bool l3 = Liana3.GetComponent<BoxCollider2D> ().enabled;
		if (!l1 && !l2 && !l3) {
			GameObject.Find ("Exit").GetComponent<Exit> ().open ();
			isOpenDoor = true;
		}

	}


}
