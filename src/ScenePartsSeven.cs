/*
 * When the scene opens it plays a random clip from "random1".."random14". endscene is public and
 * not called within this class. It moves "next" into place with a bounce, spins p1 to p4 back and
 * forth, starts particle systems and two sounds, and begins moving the pieces to random spots.
 * That movement chains call1 and call2 through p1's completion callback, so it repeats
 * indefinitely. When "next" finishes its one-second move, iTween calls nexteffect here, which
 * attaches LeftArrowEffect to it.
 */
using UnityEngine;

public class ScenePartsSeven : MonoBehaviour {
	
	MoveTo moveobj = new MoveTo();
	// Use this for initialization
	void Start () {
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	public void endscene()
	{
		// "oncompletetarget" routes the "nexteffect" message to this component rather than to
		// "next", which is where iTween sends it by default.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91f,"y",-1.14f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget", gameObject));
		
		iTween.RotateTo(GameObject.Find("p1"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.pingPong,"speed",1000.0f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("p2"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.pingPong,"speed",1000.0f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("p3"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.pingPong,"speed",1000.0f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("p4"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.pingPong,"speed",1000.0f,"easeType",iTween.EaseType.linear));
		
		// The loop covers "mustardpar1" to "mustardpar4". Each must exist with a ParticleSystem,
		// or the chained call throws.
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
		// Each call draws fresh coordinates for each piece. For example, x 1.2 and y -0.5 lie
		// within the -4.86..4.49 and -3.23..2.40 bounds. Only p1's arrival triggers call2 and the
		// next round.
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
	}
	// Update is called once per frame
	void Update () {
	
	}
}
