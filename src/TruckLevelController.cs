/*
 * Runs the truck stages of several levels through the static counter truckcounter. backscene locks
 * the controller, sends the truck to a target x chosen by the counter and, in build index 2 or
 * below, spins g1 to g6; the truck's arrival calls resettruck, which bumps the counter and, per
 * build index, sets up the second pass at 2 or finishes at 3 by dropping the controller away and
 * calling endscene. endscene shows an ad for some levels, bounces next in and starts the p1 to p4
 * celebration, and next loads the following scene by build index.
 */
using UnityEngine;

public class TruckLevelController : MonoBehaviour {
	/// <summary>
	/// Static, so every instance shares one value; Start sets it back to 1, so each load of a scene
	/// begins at the first stage.
	/// </summary>
	public static int truckcounter;
	
	void Start () {
		truckcounter = 1;
		
		// The interstitial is loaded in build index 1, where endscene shows it.
		if (Application.loadedLevel == 1) 
		{
			TsAdsManager.InitializeAdmobInterstitial();
		}
		
	}
	public void showad()
	{
		TsAdsManager.ShowAdmobInterstitial ();
	}
	public void backscene(){

		// The counter picks the leg: at 1 Arrow3 is hidden by zero alpha and the truck heads to x
		// -9, at 2 Arrow2 is hidden and it heads to 8.76, and at 5 to -7.73. Any other value moves
		// nothing, so resettruck is not reached, though the controller is still reset below.
		if (truckcounter == 1) {
			GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			// At a linear speed of 3 the time is distance over 3: a truck at x 0 would take 3 s to
			// reach -9.
			iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", -9f, "speed", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "resettruck", "oncompletetarget", this.gameObject));
		}
		if (truckcounter == 2) {
			GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", 8.76f, "speed", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "resettruck", "oncompletetarget", this.gameObject));
		}
		if (truckcounter == 5) {
			GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", -7.73f, "speed", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "resettruck", "oncompletetarget", this.gameObject));
		}
		// Removing Draggable and the collider locks the controller while the truck drives; stage 2
		// in resettruck adds Draggable back.
		Destroy (GameObject.Find ("controller").GetComponent<Draggable> ());
		Destroy (GameObject.Find ("controller").GetComponent<BoxCollider> ());
		// The Vector2 converts to a Vector3 with z 0, so the controller snaps to this point at
		// depth 0 in its parent's space.
		GameObject.Find ("controller").transform.localPosition = new Vector2 (-2.792f, -2.931072f);
		// For build indices up to 2, g1 to g6 start looping spins toward z 1080.
		if (Application.loadedLevel <= 2) {
			for (int i=1; i<=6; i++) {
				iTween.RotateTo (GameObject.Find ("g" + i), iTween.Hash ("z", 1080.0F, "loopType", iTween.LoopType.loop, "speed", 800.0F, "easeType", iTween.EaseType.linear));
			}
		}
	}
	/// <summary>
	/// The count goes up first, so the first arrival sees 2 and the second sees 3. Only the block
	/// matching the loaded build index runs below.
	/// </summary>
	void resettruck(){
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop();
		GameObject.Find ("random" + Random.Range(1,15)).GetComponent<AudioSource>().Play();
		truckcounter ++;
		if(Application.loadedLevel==1){
			if(truckcounter==2){
				// For stage 2 in index 1 the truck is placed at a fixed point and mirrored by x
				// scale -1.
				GameObject.Find("truck").transform.localPosition=new Vector3(-7.112761f,-1.003528f,-1);
				// DepthMask2 is parented to the truck first, so the localPosition set further down
				// is measured from the truck and the mask travels with it.
				GameObject.Find ("DepthMask2").transform.parent=GameObject.Find("truck").transform;
				GameObject.Find ("truck").transform.localScale=new Vector2(-1,1);
				Destroy(GameObject.Find ("DepthMask1"));
				GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("controller").AddComponent<Draggable> ();
				GameObject.Find ("DepthMask2").transform.localPosition = new Vector2 (-7.04f, -1.056472f);
				}
			if(truckcounter==3){
				Destroy(GameObject.Find ("DepthMask2"));
				// Parenting the controller under backcontroller means the move to y -3.82 carries
				// it along.
				GameObject.Find ("controller").transform.parent=GameObject.Find ("backcontroller").transform;
				iTween.MoveTo(GameObject.Find("backcontroller"),iTween.Hash("y",-3.82F,"time",1.0F,"easetype",iTween.EaseType.linear));
				endscene ();
			}
		}
		// Index 3 keeps x scale 1 and also halts cutter: its tween is stopped, its iTween
		// component removed and then its rotation zeroed, so no tween overwrites the reset.
		if (Application.loadedLevel == 3) {
			if (truckcounter == 2) {
				GameObject.Find ("truck").transform.localPosition = new Vector3 (-6.92f, -0.4965036f, -1);
				GameObject.Find ("truck").transform.localScale = new Vector2 (1, 1);
				Destroy (GameObject.Find ("DepthMask1"));
				GameObject.Find ("DepthMask2").transform.parent = GameObject.Find ("truck").transform;
				GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("controller").AddComponent<Draggable> ();
				GameObject.Find ("DepthMask2").transform.localPosition = new Vector2 (6.96f, -0.9786024f);
				iTween.Stop (GameObject.Find ("cutter"));
				Destroy (GameObject.Find ("cutter").GetComponent<iTween> ());
				GameObject.Find ("cutter").transform.localRotation = Quaternion.Euler (0, 0, 0);
				}
				if (truckcounter == 3) {
				Destroy(GameObject.Find ("DepthMask2"));
					GameObject.Find ("controller").transform.parent=GameObject.Find ("backcontroller").transform;
					iTween.MoveTo(GameObject.Find("backcontroller"),iTween.Hash("y",-3.82F,"time",1.0F,"easetype",iTween.EaseType.linear));
					endscene ();
				}
		}
		if(Application.loadedLevel==2){
			if(truckcounter==2){
				Destroy(GameObject.Find ("DepthMask1"));
				GameObject.Find("truck").transform.localPosition=new Vector3(-7.11f,-0.96f,-1);
				GameObject.Find ("truck").transform.localScale=new Vector2(-1,1);
				// With no localPosition set after reparenting, DepthMask2 keeps its world
				// position, since setting transform.parent preserves it.
				GameObject.Find ("DepthMask2").transform.parent=GameObject.Find("truck").transform;
				GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("controller").AddComponent<Draggable> ();
			}
			if(truckcounter==3){
				Destroy(GameObject.Find ("DepthMask2"));
				GameObject.Find ("controller").transform.parent=GameObject.Find ("backcontroller").transform;
				iTween.MoveTo(GameObject.Find("backcontroller"),iTween.Hash("y",-3.82F,"time",1.0F,"easetype",iTween.EaseType.linear));
				endscene ();
			}
		}
		if(Application.loadedLevel==5){
			if(truckcounter==2){
				// In index 5 the cutter's sprite animation is stopped, not a tween.
				GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Stop();
				Destroy(GameObject.Find ("DepthMask1"));
				GameObject.Find("truck").transform.localPosition=new Vector3(-7.79f,-0.13f,-1);
				GameObject.Find ("truck").transform.localScale=new Vector2(-1,1);
				GameObject.Find ("DepthMask2").transform.parent=GameObject.Find("truck").transform;
				GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("controller").AddComponent<Draggable> ();
			}
			if(truckcounter==3){
				Destroy(GameObject.Find ("DepthMask2"));
				GameObject.Find ("controller").transform.parent=GameObject.Find ("backcontroller").transform;
				iTween.MoveTo(GameObject.Find("backcontroller"),iTween.Hash("y",-3.82F,"time",1.0F,"easetype",iTween.EaseType.linear));
				endscene ();
			}
		}
		if(Application.loadedLevel==6){
			if(truckcounter==2){
				Destroy(GameObject.Find ("DepthMask1"));
				GameObject.Find("truck").transform.localPosition=new Vector3(-6.93f,-0.67f,-1);
				GameObject.Find ("truck").transform.localScale=new Vector2(1,1);
				GameObject.Find ("DepthMask2").transform.parent=GameObject.Find("truck").transform;
				GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("controller").AddComponent<Draggable> ();
			}
			if(truckcounter==3){
				Destroy(GameObject.Find ("DepthMask2"));
				GameObject.Find ("controller").transform.parent=GameObject.Find ("backcontroller").transform;
				iTween.MoveTo(GameObject.Find("backcontroller"),iTween.Hash("y",-3.82F,"time",1.0F,"easetype",iTween.EaseType.linear));
				endscene ();
			}
		}
	}

	/// <summary>
	/// The ad depends on the build index: index 1 goes through showad, index 5 shows a Unity ad,
	/// and other indices show none.
	/// </summary>
	public void endscene(){
		if (Application.loadedLevel == 1) 
		{
			showad();
		}
		if (Application.loadedLevel == 5) 
		{
			TsAdsManager.ShowUnityAd();
		}
		// next lands at x 3.07, y -0.87 here; nexteffect adds its arrow effect once the bounce
		// ends.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.07F,"y",-0.87F,"time",1.0F,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		GameObject.Find ("task5").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo (GameObject.Find ("p1"), iTween.Hash ("z", -1080.0F, "loopType", iTween.LoopType.pingPong, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("p2"), iTween.Hash ("z", -1080.0F, "loopType", iTween.LoopType.pingPong, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("p3"), iTween.Hash ("z", -1080.0F, "loopType", iTween.LoopType.pingPong, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("p4"), iTween.Hash ("z", -1080.0F, "loopType", iTween.LoopType.pingPong, "speed", 1000.0F, "easeType", iTween.EaseType.linear));
		for(int i=1;i<=4;i++){
			GameObject.Find("mustardpar"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find("KY1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("KY2").GetComponent<ParticleSystem>().Play();
		call1 ();
	}
	void call1(){
		// p1 alone calls call2 on arrival, which restarts all four moves toward fresh random
		// targets at speed 6.
		iTween.MoveTo(GameObject.Find("p1"),iTween.Hash("x",Random.Range(-4.86F,4.49F),"y",Random.Range(-3.23F,2.4F),"speed",6F,"easetype",iTween.EaseType.linear,"oncomplete","call2","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("p2"),iTween.Hash("x",Random.Range(-4.86F,4.49F),"y",Random.Range(-3.23F,2.4F),"speed",6F,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("p3"),iTween.Hash("x",Random.Range(-4.86F,4.49F),"y",Random.Range(-3.23F,2.4F),"speed",6F,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("p4"),iTween.Hash("x",Random.Range(-4.86F,4.49F),"y",Random.Range(-3.23F,2.4F),"speed",6F,"easetype",iTween.EaseType.linear));
	}
	// p1's arrival sends the pieces off to new random points, for as long as the celebration lasts.
	void call2(){
		call1();
	}
	void nexteffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	/// <summary>
	/// Maps build index to the next scene name: 1 to Scene3, 2 to Scene4, 3 to Scene5, 5 to Scene7
	/// and 6 to Scene8; any other index loads nothing.
	/// </summary>
	void next(){
		if (Application.loadedLevel == 1) {
			Application.LoadLevel("Scene3");
				}
		if (Application.loadedLevel == 2) {
			Application.LoadLevel("Scene4");
				}
		if (Application.loadedLevel == 3) {
			Application.LoadLevel("Scene5");
				}
		if (Application.loadedLevel == 5) {
			Application.LoadLevel("Scene7");
				}
		if (Application.loadedLevel == 6) {
			Application.LoadLevel("Scene8");
		}
		}
	
	// Update is called once per frame
	void Update () {
	}
}
