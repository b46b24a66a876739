/*
 * Runs a repeating load cycle. The truck drives in to a stop point that moves 1.35 further left
 * each round. On arrival the wheels and truck tweens stop and the rod lowers; then three items
 * become draggable. The public truckout, not called in this class, drives the truck off to x
 * -8.84. resetscene then returns the rod and items, renames the items so the next round's indices
 * find them, and either brings the truck back or runs endscene. The index fields and truckstop are
 * the only state carried between rounds.
 */
using UnityEngine;


public class TruckLoadScene : MonoBehaviour {
	/// <summary>
	/// The truck's target x, decremented before each entry: it starts at -1.51, giving -2.86 on
	/// round one and -4.21 on round two.
	/// </summary>
	float truckstop;
	/// <summary>
	/// index1 starts at -2 and gains 3 per round (1, 4, 7...). index2 and index3 always follow it
	/// as index1+1 and index1+2.
	/// </summary>
	int index1 , index2 , index3;
	/// <summary>
	/// This class only sets exitcounter to 0 in Start and reads it in resetscene. Whatever else
	/// changes it decides how many rounds run.
	/// </summary>
	public static int exitcounter;

	MoveTo moveobj = new MoveTo();
	// Use this for initialization
	void Start () {
		index2=0;
		index3=0;
		exitcounter=0;
		index1=-2;
		truckstop=-1.51f;
		truckenter();
	}

	void truckenter()
	{
		truckstop -= 1.35f;

		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",truckstop,"speed",3.0f,"easetype",iTween.EaseType.linear,"oncomplete","stoptruck1","oncompletetarget", gameObject));
		iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.loop,"speed",800.0f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.loop,"speed",800.0f,"easeType",iTween.EaseType.linear));
		GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
	}

	void stoptruck1()
	{
		for(int i=1 ; i <=2 ; i++)
		{
			// The wheel rotations loop forever, so they must be stopped explicitly when the truck
			// arrives. The truck's own tween has already completed.
			iTween.Stop(GameObject.Find("t"+i));
		}

		iTween.Stop(GameObject.Find("truck"));

		// The rod drops to y 0.4192483 in 1 second, and only then are the items made interactive
		// via itemsDg.
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("y",0.4192483f,"time",1.0f,"easetype",iTween.EaseType.linear,"oncomplete","itemsDg","oncompletetarget", gameObject));


		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();


	}

	void itemsDg()
	{
		// On the first call index1 goes from -2 to 1, so item1, item2 and item3 get Draggable and
		// jellyeffect.
		index1 += 3;
		index2 = index1 + 1;
		index3 = index1 + 2;
		GameObject.Find("item"+index1).AddComponent<Draggable>();
		GameObject.Find("item"+index2).AddComponent<Draggable>();
		GameObject.Find("item"+index3).AddComponent<Draggable>();

		GameObject.Find("item"+index1).AddComponent<jellyeffect>();
		GameObject.Find("item"+index2).AddComponent<jellyeffect>();
		GameObject.Find("item"+index3).AddComponent<jellyeffect>();

		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	public void truckout()
	{
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-8.84f,"speed",3.0f,"easetype",iTween.EaseType.linear,"oncomplete","resetscene","oncompletetarget", gameObject));
		iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",1080.0f,"loopType",iTween.LoopType.loop,"speed",800.0f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",1080.0f,"loopType",iTween.LoopType.loop,"speed",800.0f,"easeType",iTween.EaseType.linear));

		GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
	}

	void resetscene()
	{
		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();

		// The Vector2 values set z to 0 for the rod and the items.
		GameObject.Find("rod").transform.localPosition = new Vector2(2.638926f,1.19f);

		GameObject.Find("item"+index1).transform.localPosition = new Vector2(0.7410738f,-0.7892482f);
		GameObject.Find("item"+index2).transform.localPosition = new Vector2(0.2510741f,-0.7892482f);
		GameObject.Find("item"+index3).transform.localPosition = new Vector2(-0.2689264f,-0.7892482f);

		GameObject.Find("item"+index1).GetComponent<tk2dSprite>().color=new Color(1,1,1,1.0f);
		GameObject.Find("item"+index2).GetComponent<tk2dSprite>().color=new Color(1,1,1,1.0f);
		GameObject.Find("item"+index3).GetComponent<tk2dSprite>().color=new Color(1,1,1,1.0f);

		// Renaming happens after the three items are found by their old names. With index1 1 and
		// index3 3, item1, item2 and item3 become item4, item5 and item6, which the next itemsDg
		// finds when index1 reaches 4.
		GameObject.Find("item"+index1).transform.name= "item" +(index3+1);
		GameObject.Find("item"+index2).transform.name= "item" +(index3+2);
		GameObject.Find("item"+index3).transform.name= "item" +(index3+3);





		// At 9 or below another round starts; above 9 the cycle ends with endscene.
		if(exitcounter<=9)
		{
			truckenter();
		}
		else
		{
			endscene();
		}
	}

	public void endscene()
	{
		// "next" lands at (2.58, 0.57) with a bounce, and nexteffect then runs on this component.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",2.58f,"y",0.57f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget", gameObject));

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
		// The chain call1, p1's arrival, call2, call1 keeps the four pieces roaming. Targets are
		// drawn fresh each round within x -4.86..4.49, y -3.23..2.40.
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
		// LoadLevel by name needs "Scene9" in the build's scene list.
		Application.LoadLevel("Scene9");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
