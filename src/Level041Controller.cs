/*
 * Runs a 6 by 6 sliding grid. arrPoint holds a code for each cell: 0 is the single empty cell, and
 * a tile on a cell holding 3 never moves. A touched tile reports its row i and column j. moveObj
 * moves it into the first empty neighbour it finds, trying right, left, down and then up, tweens
 * it 0.7 units that way and updates the tile's own i and j. If no neighbour is empty, clickAudio
 * plays instead. openDoor opens the exit and disables this object's collider.
 */
using UnityEngine;

public class Level041Controller : MonoBehaviour {
	#region PUBLIC_VAR
	int[][] arrPoint;
	public AudioSource clickAudio;
	public AudioSource errorAud;
	#endregion

	void Start () {
		arrPoint = new int[][] {
			new int[]{2,1,1,1,1,1},
			new int[]{3,1,3,1,1,1},
			new int[]{1,1,1,3,1,1},
			new int[]{1,3,3,1,3,1},
			new int[]{1,1,1,1,1,1},
			new int[]{3,1,1,0,1,1}
		};
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void moveObj(GameObject obj){
		Level041plane sc = obj.GetComponent<Level041plane>();
		Debug.Log("i = "+sc.i+", j= "+sc.j);
		Debug.Log("value = "+arrPoint[sc.i][sc.j]);
		if(arrPoint[sc.i][sc.j] == 3){
			errorAud.Play();
			return;
		}
		//RIGHT
		if(sc.j+1 < arrPoint[sc.i].Length && arrPoint[sc.i][sc.j+1]==0){
			// The tile's code moves into the empty cell and its old cell becomes 0, so the grid
			// always keeps exactly one empty cell, wherever the tile goes.
			arrPoint[sc.i][sc.j+1] = arrPoint[sc.i][sc.j];
			arrPoint[sc.i][sc.j] = 0;
			TweenPosition.Begin(obj,0.2f,new Vector3(obj.transform.localPosition.x+0.7f,obj.transform.localPosition.y,obj.transform.localPosition.z));
			sc.j++;
			GetComponent<AudioSource>().Play();
		}
		//LEFT
		else if(sc.j-1 >= 0 && arrPoint[sc.i][sc.j-1]==0){
			arrPoint[sc.i][sc.j-1] = arrPoint[sc.i][sc.j];
			arrPoint[sc.i][sc.j] = 0;
			TweenPosition.Begin(obj,0.2f,new Vector3(obj.transform.localPosition.x-0.7f,obj.transform.localPosition.y,obj.transform.localPosition.z));
			sc.j--;
			GetComponent<AudioSource>().Play();
		}
		//DOWN
		else if(sc.i+1 < arrPoint[sc.i].Length && arrPoint[sc.i+1][sc.j]==0){
			arrPoint[sc.i+1][sc.j] = arrPoint[sc.i][sc.j];
			arrPoint[sc.i][sc.j] = 0;
			TweenPosition.Begin(obj,0.2f,new Vector3(obj.transform.localPosition.x,obj.transform.localPosition.y-0.7f,obj.transform.localPosition.z));
			sc.i++;
			GetComponent<AudioSource>().Play();
		}
		//UP
		else if(sc.i-1 >= 0 && arrPoint[sc.i-1][sc.j]==0){
			arrPoint[sc.i-1][sc.j] = arrPoint[sc.i][sc.j];
			arrPoint[sc.i][sc.j] = 0;
			TweenPosition.Begin(obj,0.2f,new Vector3(obj.transform.localPosition.x,obj.transform.localPosition.y+0.7f,obj.transform.localPosition.z));
			sc.i--;
			GetComponent<AudioSource>().Play();
		}
		else
			clickAudio.Play();
	}

	public void openDoor () {
		GameObject.Find("Exit").GetComponent<Exit>().open();
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
	}
}
