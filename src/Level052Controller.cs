/*
 * Decides whether the cells are in the solved order by their x positions, and can reset the birds'
 * rotation.
 */
using UnityEngine;

public class Level052Controller : MonoBehaviour {
	public GameObject[] arrCell;
	public GameObject[] arrBird;
	void Start () {
	
	}
	
	void Update () {

	
	}

	/// <summary>
	/// Needs at least six cells: cell 1 must lie between cells 2 and 0 (x2 &lt; x1 &lt; x0) and
	/// cell 5 between cells 4 and 3. If so, it opens the exit, hides "game" and returns true.
	/// </summary>
	public bool checkFinish(){
		if(arrCell[1].transform.position.x>arrCell[2].transform.position.x){
			if(arrCell[1].transform.position.x<arrCell[0].transform.position.x){
				if(arrCell[5].transform.position.x>arrCell[4].transform.position.x){
					if(arrCell[5].transform.position.x<arrCell[3].transform.position.x){
						GameObject.Find ("Exit").GetComponent<Exit>().openDelayed_05();
						GameObject.Find ("game").GetComponent<Animator>().SetTrigger ("hide");
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Sets every bird's rotation back to zero.
	/// </summary>
	public void resetBird(){
		for (int i =0; i<arrBird.Length; i++) {
			arrBird[i].transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
		}
	}
}
