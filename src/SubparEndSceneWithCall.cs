/*
 * Adds a wandering celebration to the end-of-level effect: endscene bounces next in, plays
 * subpar1, subpar2 and two sounds, and starts call1, which sends p1 to p4 toward random points.
 * p1's arrival calls call2, which calls call1 again, so the cycle repeats each time p1 arrives.
 */
using UnityEngine;

public class SubparEndSceneWithCall : MonoBehaviour {
	MoveTo moveobj = new MoveTo ();
	// Use this for initialization
	void Start () {
		GameObject.Find("random" + Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	void call1(){
		// Each piece draws its own target, with x from -4.86 to 4.49 and y from -3.23 to 2.4; at
		// speed 6 the travel time is distance over 6, so a 3-unit trip takes 0.5 s and the pieces
		// arrive at different times.
		iTween.MoveTo(GameObject.Find("p1"),iTween.Hash("x",Random.Range(-4.86F,4.49F),"y",Random.Range(-3.23F,2.4F),"speed",6f,"easetype",iTween.EaseType.linear,"oncomplete","call2","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("p2"),iTween.Hash("x",Random.Range(-4.86F,4.49F),"y",Random.Range(-3.23F,2.4F),"speed",6f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("p3"),iTween.Hash("x",Random.Range(-4.86F,4.49F),"y",Random.Range(-3.23F,2.4F),"speed",6f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("p4"),iTween.Hash("x",Random.Range(-4.86F,4.49F),"y",Random.Range(-3.23F,2.4F),"speed",6f,"easetype",iTween.EaseType.linear));
	}
	
	public void endscene(){
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91F,"y",-1.14F,"time",1.0F,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		for(int i=1;i<=2;i++){
			GameObject.Find("subpar"+i).GetComponent<ParticleSystem>().Play();
		}
		call1 ();
		GameObject.Find ("task5").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
	}
	// p1's arrival sends the pieces off to new random points, for as long as the celebration lasts.
	void call2(){
		call1();
	}
	void nexteffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	void next(){
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
