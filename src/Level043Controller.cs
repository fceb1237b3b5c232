/*
 * Runs a 5 by 3 sliding puzzle. arrPoint holds each tile's number, and tile 0 marks the empty
 * cell. The puzzle starts solved, with cell i,j holding i*3+j. One second after Start, reset
 * scrambles it with instant moves, fades tile 0 and enables tiles 1 to 14. moveObj checks the
 * order after every move. When the order is restored, tile 0 turns opaque, the tiles are disabled,
 * the desk hides and the exit opens one second later.
 */
using UnityEngine;

public class Level043Controller : MonoBehaviour {
	#region PUBLIC_VAR
	int[][] arrPoint;
	public AudioSource errorAud;
	#endregion

	public GameObject[] arrObj;
	public GameObject desk;
	void Start () {
		// Tile colliders stay off until reset has finished the scramble.
		for (int i = 1; i < 15; ++i) {
			arrObj[i].GetComponent<BoxCollider2D>().enabled = false;
		}
		arrPoint = new int[][]{
			new int[] {0 , 1 , 2 },
			new int[] {3 , 4 , 5 },
			new int[] {6 , 7 , 8 },
			new int[] {9 , 10, 11},
			new int[] {12, 13, 14}
		};

		desk = GameObject.Find("desk");

		Invoke("reset",1);
	}
		
	// Update is called once per frame
	void Update () {
	
	}
	void reset(){
		// Each call slides the tile into its empty neighbour, so the order matters: tile 1 moves
		// left into 0,0, then tile 4 moves up into the gap it left, and so on. Because only legal
		// moves are used, the result stays solvable.
		moveObjFast(arrObj[1],0);
		moveObjFast(arrObj[4],0);
		moveObjFast(arrObj[5],0);
		moveObjFast(arrObj[8],0);
		moveObjFast(arrObj[7],0);
		moveObjFast(arrObj[6],0);
		moveObjFast(arrObj[9],0);
		moveObjFast(arrObj[10],0);
		moveObjFast(arrObj[13],0);
		moveObjFast(arrObj[14],0);
		moveObjFast(arrObj[11],0);
		moveObjFast(arrObj[7],0);
		moveObjFast(arrObj[6],0);
		TweenColor.Begin(arrObj[0],0,new Color(1f,1f,1f,0.1f));
		for (int i = 1; i < 15; ++i) {
			arrObj[i].GetComponent<BoxCollider2D>().enabled = true;
		}
	}
	void Awake(){
	}
	/// <summary>
	/// Tries right, left, down and then up. The first empty neighbour wins, and the tile tweens
	/// 1.23 units sideways or 1.11 units vertically before the finish check. If no neighbour is
	/// empty, errorAud plays.
	/// </summary>
	public void moveObj(GameObject obj){
		Level043Plane sc = obj.GetComponent<Level043Plane>();
		Debug.Log("i = "+sc.i+", j= "+sc.j);
		Debug.Log("value = "+arrPoint[sc.i][sc.j]);
		//RIGHT
		if(sc.j+1 < 3 && arrPoint[sc.i][sc.j+1]==0){
			arrPoint[sc.i][sc.j+1] = arrPoint[sc.i][sc.j];
			arrPoint[sc.i][sc.j] = 0;
			TweenPosition.Begin(obj,0.2f,new Vector3(obj.transform.localPosition.x+1.23f,obj.transform.localPosition.y,obj.transform.localPosition.z));
			sc.j++;
			GetComponent<AudioSource>().Play();
			checkFinish();
		}
		//LEFT
		else if(sc.j-1 >= 0 && arrPoint[sc.i][sc.j-1]==0){
			arrPoint[sc.i][sc.j-1] = arrPoint[sc.i][sc.j];
			arrPoint[sc.i][sc.j] = 0;
			TweenPosition.Begin(obj,0.2f,new Vector3(obj.transform.localPosition.x-1.23f,obj.transform.localPosition.y,obj.transform.localPosition.z));
			sc.j--;
			GetComponent<AudioSource>().Play();
			checkFinish();
		}
		//DOWN
		else if(sc.i+1 < 5 && arrPoint[sc.i+1][sc.j]==0){
			arrPoint[sc.i+1][sc.j] = arrPoint[sc.i][sc.j];
			arrPoint[sc.i][sc.j] = 0;
			TweenPosition.Begin(obj,0.2f,new Vector3(obj.transform.localPosition.x,obj.transform.localPosition.y-1.11f,obj.transform.localPosition.z));
			sc.i++;
			GetComponent<AudioSource>().Play();
			checkFinish();
		}
		//UP
		else if(sc.i-1 >= 0 && arrPoint[sc.i-1][sc.j]==0){
			arrPoint[sc.i-1][sc.j] = arrPoint[sc.i][sc.j];
			arrPoint[sc.i][sc.j] = 0;
			TweenPosition.Begin(obj,0.2f,new Vector3(obj.transform.localPosition.x,obj.transform.localPosition.y+1.11f,obj.transform.localPosition.z));
			sc.i--;
			GetComponent<AudioSource>().Play();
			checkFinish();
		}
		else
			errorAud.Play();
	}
	/// <summary>
	/// Uses the same search but sets the position at once, with no sound, tween or check. This lets
	/// later moves of the same tile in reset, such as tiles 7 and 6, read the updated
	/// localPosition.
	/// </summary>
	public void moveObjFast(GameObject obj,float speed){
		
		Level043Plane sc = obj.GetComponent<Level043Plane>();
		//RIGHT
		if(sc.j+1 < 3 && arrPoint[sc.i][sc.j+1]==0){
			arrPoint[sc.i][sc.j+1] = arrPoint[sc.i][sc.j];
			arrPoint[sc.i][sc.j] = 0;
			obj.transform.localPosition = new Vector3(obj.transform.localPosition.x+1.23f,obj.transform.localPosition.y,obj.transform.localPosition.z);
			sc.j++;
			return;
		}
		//LEFT
		else if(sc.j-1 >= 0 && arrPoint[sc.i][sc.j-1]==0){
			arrPoint[sc.i][sc.j-1] = arrPoint[sc.i][sc.j];
			arrPoint[sc.i][sc.j] = 0;
			obj.transform.localPosition = new Vector3(obj.transform.localPosition.x-1.23f,obj.transform.localPosition.y,obj.transform.localPosition.z);
			sc.j--;
			return;
		}
		//DOWN
		else if(sc.i+1 < 5 && arrPoint[sc.i+1][sc.j]==0){
			arrPoint[sc.i+1][sc.j] = arrPoint[sc.i][sc.j];
			arrPoint[sc.i][sc.j] = 0;
			obj.transform.localPosition = new Vector3(obj.transform.localPosition.x,obj.transform.localPosition.y-1.11f,obj.transform.localPosition.z);
			sc.i++;
			return;
		}
		//UP
		else if(sc.i-1 >= 0 && arrPoint[sc.i-1][sc.j]==0){
			arrPoint[sc.i-1][sc.j] = arrPoint[sc.i][sc.j];
			arrPoint[sc.i][sc.j] = 0;
			obj.transform.localPosition = new Vector3(obj.transform.localPosition.x,obj.transform.localPosition.y+1.11f,obj.transform.localPosition.z);
			sc.i--;
			return;
		}
	}
	public void openDoor () {
		GameObject.Find("Exit").GetComponent<Exit>().open();

	}
	/// <summary>
	/// Stops at the first cell that differs from i*3+j; for example, a 2 at row 0, column 1 fails
	/// because 1 is expected.
	/// </summary>
	public void checkFinish(){
		for(int i=0;i<5;i++){
			for(int j=0;j<3;j++){
				if(arrPoint[i][j]!= i*3+j)
					return;
			}
		}
		TweenColor.Begin(arrObj[0],0,new Color(1f,1f,1f,1f));
		for (int i = 1; i < 15; ++i) {
			arrObj[i].GetComponent<BoxCollider2D>().enabled = false;
		}
		desk.GetComponent<Animator>().SetTrigger("hide");
		Invoke("openDoor",1);
	}
}
