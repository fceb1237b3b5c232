/*
 * Runs the spider and web level. The spider's sound repeats every 3 seconds while the spider is
 * active. killSpider moves the blood onto the spider, shows it, plays its sound and hides the
 * spider. After that, each web needs two touches: the first fades it to half alpha and the second
 * hides it. The exit opens once all three webs are hidden.
 */
using UnityEngine;

public class Level045Controller : MonoBehaviour {
	public GameObject spider;
	public GameObject web1;
	public GameObject web2;
	public GameObject web3;
	public GameObject blood;
	public GameObject bloom;
	bool w1;
	bool w2;
	bool w3;
	// Use this for initialization
	void Start () {
		audioSpiderPlay();
		w1 = false;
		w2 = false;
		w3 = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void killSpider(){
		blood.transform.position = spider.transform.position;
		blood.GetComponent<Animator>().SetTrigger("show");
		blood.GetComponent<AudioSource>().Play();
		spider.SetActive(false);
	}
	void audioSpiderPlay(){
		// The loop reschedules itself only while the spider is active, so it stops after the
		// spider is killed.
		if(spider.activeSelf){
			spider.GetComponent<AudioSource>().Play();
			Invoke("audioSpiderPlay",3);
		}
	}
	public void web1_remove(){
		bloom.GetComponent<AudioSource>().Play();
		// While the spider is active, a touch plays only the bloom sound and leaves the web and
		// its flag unchanged.
		if(!spider.activeSelf){
			if(!w1){
				w1= true;
				TweenColor.Begin(web1,0.5f,new Color(1f,1f,1f,0.5f));
			}
			else{
				web1.SetActive(false);
				checkFinish();
			}	
		}
	}
	public void web2_remove(){
		bloom.GetComponent<AudioSource>().Play();
		if(!spider.activeSelf){
			if(!w2){
				w2= true;
				TweenColor.Begin(web2,0.5f,new Color(1f,1f,1f,0.5f));
			}
			else{
				web2.SetActive(false);
				checkFinish();
			}
		}
	}
	public void web3_remove(){
		bloom.GetComponent<AudioSource>().Play();
		if(!spider.activeSelf){
			if(!w3){
				w3= true;
				TweenColor.Begin(web3,0.5f,new Color(1f,1f,1f,0.5f));
			}
			else{
				web3.SetActive(false);
				checkFinish();
			}		
		}
	}
	public void checkFinish(){
		if(!web1.activeSelf && !web2.activeSelf && !web3.activeSelf){
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
		}
	}
}
