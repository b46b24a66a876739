/*
 * Lowers "mainsteel" to y 4.254411 over 3 seconds. Meanwhile Arrow3 animates invisibly in a local
 * loop. When the descent completes, iTween calls steelDg: "steel" gets Draggable, Arrow3 becomes
 * opaque, and a random clip from "random1".."random14" plays. The public endscene, not called in
 * this class, bounces "next" to x 3.66, raises mainsteel to y 8.51 and runs the spinning,
 * particles, sounds and random-wander loop of p1 to p4. next loads "Scene6", but nothing in this
 * class calls it.
 */
using UnityEngine;

public class SteelScene : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("mainsteel"),iTween.Hash("y",4.254411f,"time",3.0f,"easetype",iTween.EaseType.linear,"oncomplete","steelDg","oncompletetarget", gameObject));
		// With islocal and LoopType.loop, Arrow3 slides to local (0.965, -1.403) over 1 second and
		// restarts from its start point each cycle. It is already moving while still transparent.
		iTween.MoveTo(GameObject.Find("Arrow3"),iTween.Hash("x",0.9653149f,"y",-1.403193f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		// Alpha 0 keeps the looping arrow hidden until steelDg sets alpha back to 1.
		GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color=new Color(1,1,1,0.0f);
	}

	void steelDg()
	{
		// Draggable is added only from this callback, so "steel" cannot be dragged before
		// mainsteel's 3-second move ends.
		GameObject.Find("steel").AddComponent<Draggable>();
		GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color=new Color(1,1,1,1.0f);

		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	
	public void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.66f,"y",-1.14f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget", gameObject));
		
		// Raising mainsteel to y 8.51 starts at the same time as the bounce of "next", and both
		// last 1 second.
		iTween.MoveTo(GameObject.Find("mainsteel"),iTween.Hash("y",8.51f,"time",1.0f,"easetype",iTween.EaseType.linear));

		iTween.RotateTo(GameObject.Find("p1"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.pingPong,"speed",1000.0f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("p2"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.pingPong,"speed",1000.0f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("p3"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.pingPong,"speed",1000.0f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("p4"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.pingPong,"speed",1000.0f,"easeType",iTween.EaseType.linear));
		
		for(int i = 1; i <= 4; i++)
		{
			GameObject.Find("mustardpar" + i).GetComponent<ParticleSystem>().Play();
		}
		
		GameObject.Find("KY1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("KY2").GetComponent<ParticleSystem>().Play();
		
		call1();
		
		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
	}
	
	void call1()
	{
		// Only p1's completion re-enters call2, so the wander continues for as long as p1's tweens
		// keep completing.
		iTween.MoveTo(GameObject.Find("p1"),iTween.Hash("x",Random.Range(-4.86f,4.49f),"y",Random.Range(-3.23f,2.40f),"speed",6.0f,
		                                                "easetype",iTween.EaseType.linear,"oncomplete","call2","oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("p2"),iTween.Hash("x",Random.Range(-4.86f,4.49f),"y",Random.Range(-3.23f,2.40f),"speed",6.0f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("p3"),iTween.Hash("x",Random.Range(-4.86f,4.49f),"y",Random.Range(-3.23f,2.40f),"speed",6.0f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("p4"),iTween.Hash("x",Random.Range(-4.86f,4.49f),"y",Random.Range(-3.23f,2.40f),"speed",6.0f,"easetype",iTween.EaseType.linear));
	}
	
	// p1's arrival sends the pieces off to new random points, for as long as the celebration lasts.
	void call2()
	{
		call1();
	}
	void nexteffect()
	{
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	void next()
	{
		// LoadLevel by name requires "Scene6" to be in the build's scene list.
		Application.LoadLevel("Scene6");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
