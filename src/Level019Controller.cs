/*
 * Manages three stacks of four stones. arr1, arr2 and arr3 list each stack from bottom to top, and
 * Start places s4, s3, s2 and s1 on the first stack in that order. When a dragged stone is
 * dropped, addGameObjInPosition accepts it only onto an empty stack or onto a larger top stone; it
 * then moves the stone between lists and tweens it into place, and otherwise tweens it back. After
 * the tween time only each stack's top stone can be touched, and the level ends when arr3 holds
 * all four stones.
 */
using UnityEngine;
using System.Collections;

public class Level019Controller : MonoBehaviour {

	public GameObject tree1, tree2, tree3;
	public GameObject s1,s2,s3,s4;

	public ArrayList arr1,arr2,arr3;

	public float stepTime = 0.2f;

	/// <summary>
	/// Y positions by height within a stack, with index 0 at the bottom; the four entries allow
	/// four stones per stack.
	/// </summary>
	public float[] arrPosition = new float[]{-1.5f,-1.25f,-1.05f, -0.85f};

	void Start () {
		arr1 = new ArrayList();
		arr2 = new ArrayList();
		arr3 = new ArrayList();

		arr1.Add(s4);
		arr1.Add(s3);
		arr1.Add(s2);
		arr1.Add(s1);

	}
	
	void Update () {
	
	}

	public void addGameObjInPosition(GameObject obj,int position){

		// Colliders are disabled first and restored by ActivateAllFirstElement once stepTime has
		// passed, so no stone can be grabbed while a tween is running.
		deactivateAll();

		GetComponent<AudioSource>().Play();

		if(position == 1){

			if(arr1.Count>0) {
				// The comparison is strict: a stone dropped back on its own stack is compared with
				// itself, the sizes are equal, and it returns to dragStartPos.
				if(((GameObject)arr1[arr1.Count-1]).GetComponent<StounLevel019>().size  >obj.GetComponent<StounLevel019>().size) {
					// The stone is removed from its old list before being added, so Count gives
					// its new height. For example, dropped onto a stack of one, Count becomes 2
					// and y is arrPosition[1], which is -1.25.
					removeElement(obj);

					arr1.Add(obj);
					TweenPosition.Begin(obj,stepTime,new Vector3(tree1.transform.position.x,arrPosition[arr1.Count-1],obj.transform.position.z));
				} else {
					TweenPosition.Begin(obj,stepTime,obj.GetComponent<StounLevel019>().dragStartPos);
				}
			}
			else  {
				removeElement(obj);
				arr1.Add(obj);
				TweenPosition.Begin(obj,stepTime,new Vector3(tree1.transform.position.x,arrPosition[arr1.Count-1],obj.transform.position.z));
			}
				
		}

		if(position == 2){

			if(arr2.Count>0) {
				if(((GameObject)arr2[arr2.Count-1]).GetComponent<StounLevel019>().size  >obj.GetComponent<StounLevel019>().size) {
					
					removeElement(obj);
					arr2.Add(obj);
					TweenPosition.Begin(obj,stepTime,new Vector3(tree2.transform.position.x,arrPosition[arr2.Count-1],obj.transform.position.z));
				} else {
					TweenPosition.Begin(obj,stepTime,obj.GetComponent<StounLevel019>().dragStartPos);
				}
			}
			else  {
				removeElement(obj);
				arr2.Add(obj);
				TweenPosition.Begin(obj,stepTime,new Vector3(tree2.transform.position.x,arrPosition[arr2.Count-1],obj.transform.position.z));
			}
				
		}

		if(position == 3){

			if(arr3.Count>0) {
				if(((GameObject)arr3[arr3.Count-1]).GetComponent<StounLevel019>().size  >obj.GetComponent<StounLevel019>().size) {
					
					removeElement(obj);
					arr3.Add(obj);
					TweenPosition.Begin(obj,stepTime,new Vector3(tree3.transform.position.x,arrPosition[arr3.Count-1],obj.transform.position.z));
				} else {
					TweenPosition.Begin(obj,stepTime,obj.GetComponent<StounLevel019>().dragStartPos);
				}
			}
			else  {
				removeElement(obj);
				arr3.Add(obj);
				TweenPosition.Begin(obj,stepTime,new Vector3(tree3.transform.position.x,arrPosition[arr3.Count-1],obj.transform.position.z));
			}
				
		}

		Invoke("ActivateAllFirstElement",stepTime);

	}

	public void removeElement(GameObject obj){

		if(arr1.Contains(obj)) arr1.Remove(obj);
		if(arr2.Contains(obj)) arr2.Remove(obj);
		if(arr3.Contains(obj)) arr3.Remove(obj);

	}


	/// <summary>
	/// arr3 is handled last, so after a winning move its FinishCheck disables the colliders after
	/// its top stone has been re-enabled.
	/// </summary>
	public void ActivateAllFirstElement(){
		ActivateFirstElement(arr1);
		ActivateFirstElement(arr2);
		ActivateFirstElement(arr3);

	}

	void ActivateFirstElement(ArrayList arr){
		for(int i =0;i<arr.Count;i++){
			if(i!=arr.Count-1) {
				((GameObject)arr[i]).GetComponent<BoxCollider2D>().enabled = false;
			} else {
				((GameObject)arr[i]).GetComponent<BoxCollider2D>().enabled = true;
			}

		}

		FinishCheck() ;
	}

	void deactivateAll(){
		s1.GetComponent<BoxCollider2D>().enabled = false;
		s2.GetComponent<BoxCollider2D>().enabled = false;
		s3.GetComponent<BoxCollider2D>().enabled = false;
		s4.GetComponent<BoxCollider2D>().enabled = false;

	}

	/// <summary>
	/// Used on touch down to lock every stone except the one being dragged.
	/// </summary>
	public void deactivateAll(GameObject obj){
		if(!obj.Equals(s1))
		s1.GetComponent<BoxCollider2D>().enabled = false;
		if(!obj.Equals(s2))
		s2.GetComponent<BoxCollider2D>().enabled = false;
		if(!obj.Equals(s3))
		s3.GetComponent<BoxCollider2D>().enabled = false;
		if(!obj.Equals(s4))
		s4.GetComponent<BoxCollider2D>().enabled = false;

	}

	void FinishCheck(){

		if(arr3.Count  == 4) {
			GameObject.Find("Exit").GetComponent<Exit>().open() ;
			deactivateAll();
			GetComponent<Animator>().SetTrigger("finish");
		}
	}
}
