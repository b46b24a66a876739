/*
 * Runs the truck across the screen twice, driven by the public backscene and the static counter.
 * Each backscene hides the current arrow and starts the truck toward the far side. It also strips
 * Draggable and BoxCollider from "controller", snaps it to a rest position and spins gears g1 to
 * g6. Each arrival calls resettruck, which advances the counter. At 2 it flips the truck to the
 * left edge, attaches DepthMask2 to it, shows Arrow2 and makes the controller draggable again. At
 * 3 it parks the controller under "backcontroller" and calls endscene for the closing celebration.
 */
using UnityEngine;

/// <summary>
/// Drives the truck through two passes; truckcounter1 is static, so Start resets it on every scene
/// load.
/// </summary>
public class TruckBackScene : MonoBehaviour {
	public static int truckcounter1;
	// Use this for initialization
	void Start () {
		truckcounter1 = 1;
	}
	
	public void backscene()
	{
		// Pass 1 drives the truck to x -7.28 and pass 2 drives it back to x 7.25. With the counter
		// at 3 or more, neither branch starts a move, but the steps below still run.
		if(truckcounter1==1)
		{
			GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color=new Color(1,1,1,0.0f);

			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-7.28f,"speed",3.0f,"easetype",iTween.EaseType.linear,"oncomplete","resettruck","oncompletetarget", gameObject));
		}

		if(truckcounter1==2)
		{
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0.0f);
			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",7.25f,"speed",3.0f,"easetype",iTween.EaseType.linear,"oncomplete","resettruck","oncompletetarget",gameObject));
		}

		// Destroy takes effect at the end of the frame. resettruck later re-adds only Draggable,
		// not BoxCollider.
		Destroy(GameObject.Find("controller").GetComponent<Draggable>());

		Destroy(GameObject.Find("controller").GetComponent<BoxCollider>());

		// The Vector2 converts implicitly to a Vector3 with z 0.
		GameObject.Find("controller").transform.localPosition=new Vector2(-2.792f,-2.931072f);

		for(int i=1;i<=6;i++)
		{
			// Loop rotation to z 1080 at speed 800 spins g1 to g6 continuously, and no code in
			// this class stops them.
			iTween.RotateTo(GameObject.Find("g"+i),iTween.Hash("z",1080.0f,"loopType",iTween.LoopType.loop,"speed",800.0f,"easeType",iTween.EaseType.linear));
		}

	}

	void  resettruck()
	{
		// The counter goes 1 to 2 after the first pass and 2 to 3 after the second, selecting one
		// of the branches below.
		truckcounter1++;

		if(truckcounter1==2)
		{

			Destroy(GameObject.Find("DepthMask1"));
			// The truck is placed at x -7.11 and mirrored by the negative x scale, so the pass to
			// x 7.25 starts from the left edge.
			GameObject.Find("truck").transform.localPosition=new Vector3(-7.11f,-0.96f,-1.0f);
			GameObject.Find("truck").transform.localScale=new Vector2(-1,1);
			// Reparenting makes DepthMask2 travel with the truck on the second pass.
			GameObject.Find("DepthMask2").transform.parent=GameObject.Find("truck").transform;
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1.0f);
			GameObject.Find("controller").AddComponent<Draggable>();
			
		}

		if(truckcounter1==3)
		{
			Destroy(GameObject.Find("DepthMask2"));
			// Parenting the controller to backcontroller makes it follow that object's 1-second
			// move down to y -3.82.
			GameObject.Find("controller").transform.parent=GameObject.Find("backcontroller").transform;
			iTween.MoveTo(GameObject.Find("backcontroller"),iTween.Hash("y",-3.82f,"time",1.0f,"easetype",iTween.EaseType.linear));
			// endscene runs in the same callback, so the celebration starts as backcontroller
			// begins to move.
			endscene();
			
		}
		
	}

	public void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91f,"y",-1.14f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget", gameObject));
		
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
		// p1's tween alone names call2, so each p1 arrival launches a new round of random targets
		// for all four pieces.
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
