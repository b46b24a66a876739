/*
 * A random clip starts on load, and endscene drives the finish: next bounces to its spot, subpar1,
 * subpar2, task4 and task5 play, and the move's completion calls nexteffect.
 */
using UnityEngine;

public class SubparEndSceneB : MonoBehaviour {
	MoveTo moveobj = new MoveTo ();
	// Use this for initialization
	void Start () {
		// Random.Range(1,15) on ints yields 1 to 14, so the name runs from random1 to random14.
		GameObject.Find("random" + Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	public void endscene(){
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91F,"y",-1.14F,"time",1.0F,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		for(int i=1;i<=2;i++){
			GameObject.Find("subpar"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find ("task5").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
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
