/*
 * Plays one randomly chosen clip when the scene starts, and runs a closing celebration when the
 * public endscene is invoked (nothing in this class calls it). endscene bounces "next" into place,
 * spins p1 to p4, and starts four "mustardpar" particle systems, KY1, KY2 and two task sounds.
 * When "next" lands, iTween calls nexteffect on this component. The pieces then wander in a loop:
 * call1 sends them to random points, and p1's arrival goes through call2 back to call1, with no
 * exit condition in this class.
 */
using UnityEngine;

public class ScenePartsIntro : MonoBehaviour {
	
	MoveTo moveobj = new MoveTo();
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its maximum, so this plays one of "random1" to "random14".
		// If that object is missing, Find returns null and the chained call throws.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	public void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91f,"y",-1.14f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget", gameObject));

	   // pingPong with z -1080 (three full turns) swings each piece back and forth, and nothing in
	   // this class stops it.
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
		// Only p1's tween carries the oncomplete, so p1 paces the loop: p2 to p4 get new targets
		// whenever p1 arrives, whether or not they have arrived. Speed is fixed at 6, so the trip
		// time grows with distance to a point in x -4.86..4.49, y -3.23..2.40.
		iTween.MoveTo(GameObject.Find("p1"),iTween.Hash("x",Random.Range(-4.86f,4.49f),"y",Random.Range(-3.23f,2.40f),"speed",6.0f,"easetype",iTween.EaseType.linear,"oncomplete","call2","oncompletetarget", gameObject));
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
