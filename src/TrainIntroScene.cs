/*
 * Plays the train ride that ends a level and then unlocks the end buttons. Start locks home, retry
 * and rateus, moves the train along local x for 7 s with the camera following, and spins t1 and
 * t2; the train's arrival calls stoptrain, which eases it forward and flies, spins and scales the
 * three buttons in. When rateus's scale finishes, stopbtn stops the spins, restores the buttons
 * with new colliders and effects, shows an ad and calls endscene, where p1 to p4 spin and wander
 * and six particle systems play. home and retry load Scene1 and Scene2, and rateus calls
 * TsAdsManager.RateUs.
 */
using UnityEngine;

public class TrainIntroScene : MonoBehaviour {
	MoveTo moveobj = new MoveTo ();
	// Use this for initialization
	void Start () {
		// Destroying the colliders and disabling each tk2dButton holds the buttons inert during
		// the ride; stopbtn later adds fresh BoxColliders, since destroyed ones cannot be switched
		// back on.
		Destroy(GameObject.Find("home").GetComponent<BoxCollider>());
		Destroy(GameObject.Find("retry").GetComponent<BoxCollider>());
		Destroy(GameObject.Find("rateus").GetComponent<BoxCollider>());
		GameObject.Find("home").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("retry").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("rateus").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("train"),iTween.Hash("x",35.0F,"time",7.0F,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","stoptrain","oncompletetarget",this.gameObject));
		// The camera waits 1.5 s and moves for 4.5 s, so it settles at local x 28.56 at the 6 s
		// mark, one second before the train's 7 s move ends.
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",28.56F,"delay",1.5F,"time",4.5F,"islocal",true,"easetype",iTween.EaseType.linear));
		// These spins loop until stopbtn calls iTween.Stop on t1 and t2.
		iTween.RotateTo (GameObject.Find ("t1"), iTween.Hash ("z", -1080.0F, "loopType", iTween.LoopType.loop, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("t2"), iTween.Hash ("z", -1080.0F, "loopType", iTween.LoopType.loop, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
	}
	void stoptrain(){
		// Every tween here lasts 1.0 s, so the train's last stretch to x 39.93 and the buttons'
		// flight to y -1.5 end together.
		iTween.MoveTo(GameObject.Find("train"),iTween.Hash("x",39.93F,"time",1.0F,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("home"),iTween.Hash("x",26.68F,"y",-1.5F,"time",1.0F,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("retry"),iTween.Hash("x",28.35F,"y",-1.5F,"time",1.0F,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash("x",29.99F,"y",-1.5F,"time",1.0F,"islocal",true,"easetype",iTween.EaseType.linear));
		// A looping rotation never completes, so the scale tween below carries the callback
		// instead.
		iTween.RotateTo(GameObject.Find("home"), iTween.Hash("z", -1080.0F, "loopType", iTween.LoopType.loop, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("retry"), iTween.Hash("z", -1080.0F, "loopType", iTween.LoopType.loop, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rateus"), iTween.Hash("z", -1080.0F, "loopType", iTween.LoopType.loop, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("home"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.0F, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("retry"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.0F, "islocal", true, "easetype", iTween.EaseType.linear));
		// All three scales share the same 1 s length, so hanging stopbtn on rateus alone fires it
		// once, when every button has arrived.
		iTween.ScaleTo(GameObject.Find("rateus"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.0F, "islocal", true, "easetype", iTween.EaseType.linear,"oncomplete","stopbtn","oncompletetarget", this.gameObject));
		
	}
	void stopbtn(){
		GameObject.Find("trainsound1").GetComponent<AudioSource>().Stop();
		GameObject.Find("trainsound2").GetComponent<AudioSource>().Stop();
		// The looping spins are stopped before the rotations are zeroed; a running rotate tween
		// would overwrite the reset on its next update.
		iTween.Stop(GameObject.Find("home"));
		iTween.Stop(GameObject.Find("retry"));
		iTween.Stop(GameObject.Find("rateus"));
		iTween.Stop(GameObject.Find("t1"));
		iTween.Stop(GameObject.Find("t2"));
		GameObject.Find("home").transform.localRotation=Quaternion.Euler(0,0,0);
		GameObject.Find("retry").transform.localRotation=Quaternion.Euler(0,0,0);
		GameObject.Find("rateus").transform.localRotation=Quaternion.Euler(0,0,0);
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
		// Re-enabling the tk2dButton components here and re-adding colliders below undoes the lock
		// set in Start.
		GameObject.Find("home").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("retry").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("rateus").GetComponent<tk2dButton>().enabled=true;
		TsAdsManager.ShowChartboost ();
		GameObject.Find("home").AddComponent<BoxCollider>();
		GameObject.Find("retry").AddComponent<BoxCollider>();
		GameObject.Find("rateus").AddComponent<BoxCollider>();
		GameObject.Find("home").AddComponent<LeftArrowEffect>();
		GameObject.Find("retry").AddComponent<ButtonEffect>();
		GameObject.Find("rateus").AddComponent<rightarrow>();
		// endscene runs here directly, so the celebration starts as soon as the buttons are live.
		endscene ();
	}
	void home(){
		Application.LoadLevel("Scene1");
	}
	void retry(){
		Application.LoadLevel("Scene2");
	}
	void rateus(){
		TsAdsManager.RateUs();
	}

	public void endscene(){
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91F,"y",-1.14F,"time",1.0F,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		// pingPong swings p1 to p4 back and forth; these rotations run alongside the position
		// tweens that call1 starts below.
		iTween.RotateTo (GameObject.Find ("p1"), iTween.Hash ("z", -1080.0F, "loopType", iTween.LoopType.pingPong, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("p2"), iTween.Hash ("z", -1080.0F, "loopType", iTween.LoopType.pingPong, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("p3"), iTween.Hash ("z", -1080.0F, "loopType", iTween.LoopType.pingPong, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("p4"), iTween.Hash ("z", -1080.0F, "loopType", iTween.LoopType.pingPong, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
		// mustardpar1 to mustardpar4 are looked up by name, so each must exist in the scene, or
		// GetComponent on the null result of Find throws.
		for(int i=1;i<=4;i++){
			GameObject.Find("mustardpar"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find("KY1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("KY2").GetComponent<ParticleSystem>().Play();
		call1 ();
		GameObject.Find ("task5").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();

	}
	void call1(){
		// Only p1 carries the call2 callback, so p2 to p4 get new targets only when p1 arrives;
		// targets fall in x -4.86 to 4.49 and y -3.23 to 2.4.
		iTween.MoveTo(GameObject.Find("p1"),iTween.Hash("x",Random.Range(-4.86F,4.49F),"y",Random.Range(-3.23F,2.4F),"speed",6f,"easetype",iTween.EaseType.linear,"oncomplete","call2","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("p2"),iTween.Hash("x",Random.Range(-4.86F,4.49F),"y",Random.Range(-3.23F,2.4F),"speed",6f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("p3"),iTween.Hash("x",Random.Range(-4.86F,4.49F),"y",Random.Range(-3.23F,2.4F),"speed",6f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("p4"),iTween.Hash("x",Random.Range(-4.86F,4.49F),"y",Random.Range(-3.23F,2.4F),"speed",6f,"easetype",iTween.EaseType.linear));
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
