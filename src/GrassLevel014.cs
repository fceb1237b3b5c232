/*
 * Runs a scene where the grass is rubbed away and items are combined into a fire and a pan. Each
 * press-and-drag fades the grass alpha by 0.2 and drags the sand sprite; once the alpha is under
 * 0.2, items from the Inventory can place the tree, the stone and the pan. Fire, which needs the
 * stone, and ears, in either order, enable the par effect, make the pan pickable and enable the
 * man; showPan3 ends the level and opens the exit.
 */
using UnityEngine;

public class GrassLevel014 : MonoBehaviour {
	
	private float alfaCanal;
	
	public GameObject sand;

	private int timer;

	public GameObject tree2;

	public GameObject stoun2;

	public GameObject pan2;

	public GameObject fire;

	public GameObject par;

	public GameObject ears;

	public GameObject pan3;

	public GameObject par2;

	public GameObject man;

	private Vector2 oldPos;

	private SpriteRenderer spriteRenderer;

	private bool isActive;

	public GrassLevel014(){
		
	}
	// Use this for initialization
	void Start ()
	{
		alfaCanal = 1f;
		spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		isActive = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	private void OnTouchDown(Vector2 pos)
	{
		if(alfaCanal > 0){
			sand.SetActive (true);
			sand.transform.position = new Vector3 (0, 0, sand.transform.position.z);
			oldPos = pos;
			isActive = true;
		}
	}

	private void OnTouchUp(Vector2 pos){
		sand.SetActive (false);
	}

	private void OnTouchDrag(Vector2 pos)
	{
		if(sand.activeSelf){
			// The sand moves by a tenth of the horizontal finger movement and always rises by its
			// absolute value, so a drag of -2 moves it 0.2 left and 0.2 up.
			sand.transform.position = new Vector3(sand.transform.position.x + (pos.x - oldPos.x)/10, sand.transform.position.y + Mathf.Abs((pos.x - oldPos.x)/10), sand.transform.position.z);
		}

		oldPos = pos;

		// isActive is set only on touch down and cleared here, so each touch fades the grass once,
		// by 0.2, however long the drag.
		if(alfaCanal != 0 && isActive){
			alfaCanal -= 0.2f;
			isActive = false;
			GetComponent<AudioSource>().Play();
			TweenColor.Begin (gameObject, 1f, new Color(1f, 1f, 1f, alfaCanal));
		}
	}

	public void showTree2 ()
	{
		if(alfaCanal < 0.2f){
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			tree2.SetActive (true);
		}
	}

	public void showStoun2 ()
	{
		if(alfaCanal < 0.2f){
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			stoun2.SetActive (true);
		}
	}

	public void showPan2 ()
	{
		// The pan can only be placed after tree2 is showing.
		if(alfaCanal < 0.2f && tree2.activeSelf){
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			pan2.SetActive(true);
		}
	}

	public void showFire ()
	{
		if(stoun2.activeSelf){
			fire.SetActive (true);
			fire.GetComponent<AudioSource>().Play();
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			if(ears.activeSelf){
				par.SetActive(true);
				par.GetComponent<AudioSource>().Play();
				par.GetComponent<TweenColor>().enabled = true;
				pan2.GetComponent<Entity>().clickToPickUp = true;
				man.GetComponent<BoxCollider2D>().enabled = true;
			}
		}
	}

	public void showEars ()
	{
		ears.SetActive(true);
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		if(fire.activeSelf){
			par.SetActive(true);
			par.GetComponent<TweenColor>().enabled = true;
			pan2.GetComponent<Entity>().clickToPickUp = true;
			man.GetComponent<BoxCollider2D>().enabled = true;
			par.GetComponent<AudioSource>().Play();
		}
	}

	public void showPan3 ()
	{
		pan3.SetActive(true);
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
		man.GetComponent<Animator>().SetTrigger("man_go");
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
		// tree2 is tweened to one unit below this grass object's position, not below its own.
		TweenPosition.Begin(tree2, 0.5F, new Vector3(gameObject.transform.position.x,
		                                              gameObject.transform.position.y-1,
		                                              gameObject.transform.position.z));
	}

}
