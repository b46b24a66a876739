// The scenes of the game, built from code as Unity would load them: the objects that each scene's
// scripts find, with the controller script on "Main Camera". Engine scenes and art are not here.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>In build order: SceneN has build index N-1.</summary>
	public static readonly string[] Names =
	{
		"Scene1", "Scene2", "Scene3", "Scene4", "Scene5", "Scene6", "Scene7", "Scene8", "Scene9", "Scene10", "Scene11",
		"ScenePartsIntro", "ScenePartsSix", "ScenePartsSeven", "SubparEndSceneA", "SubparEndSceneB",
		"SubparEndSceneWithCall", "TruckEndScene", "TruckBackScene", "niddle",
	};

	/// <summary>Builds the named scene and returns its build index.</summary>
	public static int Build(string scene)
	{
		// Names has no other entries, so -1 is never returned: a name outside Names reaches the
		// default case and throws. Every returned index is 0 to 19.
		int index = Array.IndexOf(Names, scene);
		switch (scene)
		{
			case "Scene1":
				// In every case with buttons or drop spots, Main Camera is made first, because
				// Button and Spot look it up by name when they set their target.
				Make("Main Camera").AddComponent<nameeffect>();
				for (int i = 1; i <= 7; i++)
					Make("nm" + i, -2, 5).transform.localScale = new Vector3(0, 0, 1);
				break;
			case "Scene2": case "Scene3": case "Scene4": case "Scene6": case "Scene7":
				Make("Main Camera").AddComponent<TruckLevelController>();
				Celebration();
				TruckLevel(true);
				GameObject cutter = Make("cutter", 2, 1);
				if (scene == "Scene4")
					iTween.RotateTo(cutter, iTween.Hash("z", -360f, "speed", 360f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				if (scene == "Scene6")
					cutter.AddComponent<tk2dSpriteAnimator>();
				break;
			case "TruckBackScene":
				Make("Main Camera").AddComponent<TruckBackScene>();
				Celebration();
				TruckLevel(false);
				break;
			case "Scene5":
				Make("Main Camera").AddComponent<SteelScene>();
				Celebration();
				Make("mainsteel", 0, 8.51f);
				Make("steel", 3, -2);
				Spot("Arrow3", 0.9653149f, -0.9f, "endscene").AddComponent<tk2dSprite>();
				break;
			case "Scene8":
				Make("Main Camera").AddComponent<TruckLoadScene>();
				Celebration();
				// With count 3, every third item dropped on the truck sends truckout. With hide
				// set, each dropped item's sprite goes transparent, so an item dropped here needs
				// a tk2dSprite, as item1 to item3 have.
				Spot("truck", 6, 0.9f, "truckout", 3, true);
				Make("t1", 5.5f, 0.4f);
				Make("t2", 6.5f, 0.4f);
				Make("trucksound").AddComponent<AudioSource>();
				Make("rod", 2.638926f, 1.19f);
				Make("item1", 0.7410738f, -0.7892482f).AddComponent<tk2dSprite>();
				Make("item2", 0.2510741f, -0.7892482f).AddComponent<tk2dSprite>();
				Make("item3", -0.2689264f, -0.7892482f).AddComponent<tk2dSprite>();
				break;
			case "Scene9":
				Make("Main Camera").AddComponent<SceneController>();
				Celebration();
				Spot("machine", -6.67f, 1.41f, "exitmachine", 1, true);
				Make("item1", 0, -0.62f).AddComponent<tk2dSprite>();
				break;
			case "Scene10":
				Make("Main Camera").AddComponent<MachineController>();
				Celebration();
				// Here machine is a button that sends machinebtn when tapped, not a drop spot as
				// in Scene9.
				Button("machine", 9.38f, 0, "machinebtn");
				Make("Arrow2", 3.5f, 1.5f);
				for (int i = 1; i <= 2; i++)
				{
					GameObject rock = Make("rock" + i, -3.566571f, -0.1768326f);
					rock.transform.localScale = new Vector3(0.5f, 0.5f, 1);
					rock.AddComponent<tk2dSprite>();
				}
				Make("open1", 5, 0.5f).transform.localRotation = Quaternion.Euler(0, 0, 33.51f);
				for (int i = 1; i <= 8; i++)
					Make("rockhint" + i, i - 4.5f, -2.5f).AddComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);
				break;
			case "Scene11":
				Make("Main Camera").AddComponent<TrainIntroScene>();
				Celebration();
				Make("train");
				Make("tk2dCamera");
				Make("t1", -0.5f, -0.5f);
				Make("t2", 0.5f, -0.5f);
				Make("trainsound1").AddComponent<AudioSource>().Play();
				Make("trainsound2").AddComponent<AudioSource>().Play();
				foreach (string button in new[] { "home", "retry", "rateus" })
					Button(button, 28, 4, button).transform.localScale = new Vector3(0, 0, 1);
				break;
			case "ScenePartsIntro": case "ScenePartsSix": case "ScenePartsSeven":
			case "SubparEndSceneA": case "SubparEndSceneB": case "SubparEndSceneWithCall": case "TruckEndScene":
				// The controller class is found by the scene's own name in the assembly that holds
				// DropTarget, so each of these seven names must be such a class.
				Make("Main Camera").AddComponent(typeof(DropTarget).Assembly.GetType(scene));
				// The three ScenePart scenes get the full celebration. The rest get Subpar, with
				// the flying pieces only for SubparEndSceneWithCall.
				if (scene.StartsWith("ScenePart"))
					Celebration();
				else
					Subpar(scene == "SubparEndSceneWithCall");
				Make("part", -3, -2).AddComponent<Draggable>();
				Spot("parthint", 3, -2, "endscene");
				break;
			case "niddle":
				Make("niddle").AddComponent<niddle>();
				break;
			default:
				throw new ArgumentException("no scene named " + scene);
		}
		return index;
	}

	static GameObject Make(string name, float x = 0, float y = 0)
	{
		GameObject made = new GameObject(name);
		// Assigning a Vector2 gives z 0, so every made object starts at z 0. A caller that needs
		// depth sets localPosition again, as TruckLevel does for truck.
		made.transform.localPosition = new Vector2(x, y);
		return made;
	}

	static GameObject Button(string name, float x, float y, string message)
	{
		GameObject button = Make(name, x, y);
		// Engine.Press only picks objects whose BoxCollider holds the point, so without this the
		// button could not be tapped.
		button.AddComponent<BoxCollider>();
		tk2dButton wired = button.AddComponent<tk2dButton>();
		wired.targetObject = GameObject.Find("Main Camera");
		wired.messageName = message;
		return button;
	}

	/// <summary>
	/// With the defaults, count 1 and no hide, each drop sends the message and the item stays
	/// visible.
	/// </summary>
	static GameObject Spot(string name, float x, float y, string message, int count = 1, bool hide = false)
	{
		GameObject spot = Make(name, x, y);
		spot.AddComponent<BoxCollider>();
		DropTarget wired = spot.AddComponent<DropTarget>();
		wired.target = GameObject.Find("Main Camera");
		wired.message = message;
		wired.count = count;
		wired.hide = hide;
		return spot;
	}

	static void Sounds()
	{
		Make("task4").AddComponent<AudioSource>();
		Make("task5").AddComponent<AudioSource>();
		for (int i = 1; i <= 14; i++)
			Make("random" + i).AddComponent<AudioSource>();
	}

	/// <summary>
	/// p1 to p4 sit at x -3, -1, 1 and 3 (i * 2 - 5), all at y 4.
	/// </summary>
	static void Pieces()
	{
		for (int i = 1; i <= 4; i++)
			Make("p" + i, i * 2 - 5, 4);
	}

	/// <summary>
	/// The shared end set: a next button, the pieces, six particle systems and sixteen sound
	/// sources, none of them playing when built.
	/// </summary>
	static void Celebration()
	{
		Button("next", 12, 5, "next");
		Pieces();
		for (int i = 1; i <= 4; i++)
			Make("mustardpar" + i).AddComponent<ParticleSystem>();
		Make("KY1").AddComponent<ParticleSystem>();
		Make("KY2").AddComponent<ParticleSystem>();
		Sounds();
	}

	static void Subpar(bool pieces)
	{
		Button("next", 12, 5, "next");
		if (pieces)
			Pieces();
		Make("subpar1").AddComponent<ParticleSystem>();
		Make("subpar2").AddComponent<ParticleSystem>();
		Sounds();
	}

	static void TruckLevel(bool sound)
	{
		Make("controller", -2.792f, -2.931072f).AddComponent<Draggable>();
		Spot("Arrow3", -4.5f, -2.931072f, "backscene").AddComponent<tk2dSprite>();
		Spot("Arrow2", -1.1f, -2.931072f, "backscene").AddComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		// truck is set again as a Vector3 to keep z -1, which Make's Vector2 would drop.
		Make("truck").transform.localPosition = new Vector3(0, -0.96f, -1);
		for (int i = 1; i <= 6; i++)
			Make("g" + i, i - 3.5f, 2);
		if (sound)
			Make("trucksound").AddComponent<AudioSource>();
		Make("DepthMask1", -7, -1);
		Make("DepthMask2", 7, -1);
		Make("backcontroller", -2.792f, -2.5f);
	}
}
