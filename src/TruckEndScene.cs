using UnityEngine;

/// <summary>
/// Only endscene acts here: it bounces in the next arrow, plays subpar1 and subpar2 and the task
/// sounds.
/// </summary>
public class TruckEndScene : MonoBehaviour {
	MoveTo moveobj = new MoveTo ();
	// Use this for initialization
	void Start () {
	}
	void stoptruck(){
	}
	void stopbtn(){
	}
	void home(){
	}
	void retry(){
	}
	void rateus(){
	}
	public void endscene(){
		// nexteffect is sent to this object when the bounce ends.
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
	// Update is called once per frame
	void Update () {
	}
}
