/*
 * Reveals marker objects one at a time through showPoint, and after the last one it opens the exit
 * and shrinks the box away. While the level is unfinished, a box scaled below 0.1 on x resets
 * every round and hides its marker.
 */
using UnityEngine;

public class BoxLevel021 : MonoBehaviour {

	public GameObject[] arrPoint;
	public RoundLevel021[] arrRound;

	bool isFinish;




	void Start () {
		isFinish = false;
	}
	
	void Update () {

		if(gameObject.transform.localScale.x<0.1f && !isFinish) {
			for(int i =0;i<arrRound.Length;i++){
				arrRound[i].resetPoint();
				arrPoint[i].SetActive(false) ;

				gameObject.GetComponent<Animator>().SetTrigger("reset") ;
				GetComponent<AudioSource>().Play();
			}
		}

	}

	public void showPoint(){
		for(int i=0;i<arrPoint.Length;i++){
			if(!arrPoint[i].activeSelf){
				arrPoint[i].SetActive(true) ;

				arrPoint[i].GetComponent<AudioSource>().Play();

				if(i == arrPoint.Length - 1){
					finish() ;
				}

				return;
			}
		}
	}

	void finish(){
		GameObject.Find("Exit").GetComponent<Exit>().open();

		GetComponent<Animator>().enabled = false ;

		TweenScale.Begin(gameObject,0.2f,new Vector3(0f,0f,0f));
		// This is set so that the zero-scale tween started above cannot trip the shrink check in
		// Update and reset the rounds.
		isFinish = true;
	}


}
