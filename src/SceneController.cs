/*
 * Runs six rounds in which a machine slides in, the current item becomes draggable and wobbly, and
 * a random sound plays; a public call to exitmachine slides the machine out, and resetscene
 * returns it and starts the next round or the finale. Each step starts the next through an iTween
 * oncomplete callback on this object, so the method names in those strings must match the methods.
 * The finale bounces in the "next" object, spins and wanders p1 to p4, and plays particles and
 * sounds.
 */
using UnityEngine;

public class SceneController : MonoBehaviour {
	/// <summary>
	/// Number of the item for the current round, from 1; a value over 6 after a reset ends the
	/// rounds.
	/// </summary>
	private int counter;
	private MoveTo moveobj = new MoveTo ();
	// Use this for initialization
	void Start () {
		counter = 1;
		entermachine ();
	}
	
	void entermachine(){
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x", 0.0f, "speed", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "mahineD", "oncompletetarget", this.gameObject));
		
	}
	void mahineD(){
		GameObject.Find ("item" + counter).AddComponent <Draggable> ();
		GameObject.Find ("item" + counter).AddComponent <jellyeffect> ();
		// The integer Random.Range excludes its upper bound, so this picks one of random1 to
		// random14.
		GameObject.Find ("random" + Random.Range(1, 15)).GetComponent<AudioSource> ().Play(); 
	}
	
	public void exitmachine(){
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x", 6.57f, "speed", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "resetscene", "oncompletetarget", this.gameObject));
		
		
	}
	void resetscene(){
		GameObject.Find ("machine").transform.localPosition = new Vector2(-6.67f, 1.41f);
		GameObject.Find ("item" + counter).transform.localPosition = new Vector2(0f, -0.62f);
		GameObject.Find ("item" + counter).GetComponent<tk2dSprite> ().color = new Color(1f, 1f, 1f, 1f)	;	

		
		// The same object is renamed to the next index, so it is found again after counter++. For
		// example, item1 becomes item2, counter becomes 2, and the next round looks up item2.
		GameObject.Find ("item" + counter).transform.name="item"+(counter+1);
		
		
		
		counter++;
		
		// After the sixth reset counter is 7, so endscene runs instead of a seventh round.
		if (counter <= 6) {
			GameObject.Find ("random" + Random.Range(1, 15)).GetComponent<AudioSource> ().Play(); 
			entermachine ();
		} else {
			endscene ();
		}
		
	}
	public void endscene(){
		
		iTween.MoveTo (GameObject.Find("next"), iTween.Hash("x",2.58f,"y",0.57f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		iTween.RotateTo(GameObject.Find("p1"),iTween.Hash("z",-1080f,"loopType", iTween.LoopType.pingPong,"speed",1000f,"easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("p2"),iTween.Hash("z",-1080f,"loopType", iTween.LoopType.pingPong,"speed",1000f,"easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("p3"),iTween.Hash("z",-1080f,"loopType", iTween.LoopType.pingPong,"speed",1000f,"easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("p4"),iTween.Hash("z",-1080f,"loopType", iTween.LoopType.pingPong,"speed",1000f,"easeType", iTween.EaseType.linear));
		for (int i = 1; i <= 4; i++) {
			GameObject.Find ("mustardpar"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find ("KY1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("KY2").GetComponent<ParticleSystem>().Play();
		call1 ();
		GameObject.Find ("task5").GetComponent<AudioSource> ().Play();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play();
		
	}
	void call1(){
		// Only p1's move has a callback, so p1's arrival alone starts the next set of random moves
		// for all four pieces.
		iTween.MoveTo (GameObject.Find("p1"),iTween.Hash("x",Random.Range(-4.86f,4.49f),"y",Random.Range(-3.23f,2.4f),"speed",6f,"easetype", iTween.EaseType.linear,"oncomplete","call2","oncompletetarget",this.gameObject));
		iTween.MoveTo (GameObject.Find("p2"),iTween.Hash("x",Random.Range(-4.86f,4.49f),"y",Random.Range(-3.23f,2.4f),"speed",6f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find("p3"),iTween.Hash("x",Random.Range(-4.86f,4.49f),"y",Random.Range(-3.23f,2.4f),"speed",6f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find("p4"),iTween.Hash("x",Random.Range(-4.86f,4.49f),"y",Random.Range(-3.23f,2.4f),"speed",6f,"easetype", iTween.EaseType.linear));
		
	}
	// p1's arrival sends the pieces off to new random points, for as long as the celebration lasts.
	void call2(){
		call1();
	}
	void nexteffect(){

		GameObject.Find("next").AddComponent <LeftArrowEffect>();
	}
	void next(){
		Application.LoadLevel ("Scene10");
	}
	// Update is called once per frame
	void Update () {
		
	}
}
