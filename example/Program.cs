// The start: does the engine's part for the game's scripts. It loads the scene named on the command
// line, then reads one command a line from standard input until the input ends:
//   wait S              runs S seconds of frames
//   tap NAME            presses and releases at that object's position
//   drag NAME ONTO      presses on NAME, drags to ONTO's position (or to X Y) and releases
//   show                prints each object
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length != 1 || !Scenes.Names.Contains(args[0]))
		{
			Console.WriteLine("usage: dotnet run --project example -- SCENE, then commands on standard input: wait S | tap NAME | drag NAME ONTO | drag NAME X Y | show");
			Console.WriteLine("scenes: " + string.Join(" ", Scenes.Names));
			return 1;
		}
		Start(args[0]);
		string line;
		while ((line = Console.ReadLine()) != null)
			Do(line);
		return 0;
	}

	public static void Start(string scene)
	{
		Engine.Loader = name =>
		{
			Console.WriteLine("loaded " + name);
			return Scenes.Build(name);
		};
		Engine.Load(scene);
	}

	public static void Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		if (words[0] == "wait" && words.Length == 2 && Parses(words[1]))
			Engine.Run(Number(words[1]));
		else if (words[0] == "show")
			Show();
		else if (words[0] == "tap" && words.Length == 2 && GameObject.Find(words[1]) != null)
		{
			Engine.Press(At(words[1]));
			Engine.Release();
			Engine.Frame();
		}
		else if (words[0] == "drag" && (words.Length == 3 && GameObject.Find(words[2]) != null || words.Length == 4 && Parses(words[2]) && Parses(words[3])) && GameObject.Find(words[1]) != null)
		{
			Engine.Press(At(words[1]));
			Engine.Drag(words.Length == 4 ? new Vector3(Number(words[2]), Number(words[3])) : At(words[2]));
			Engine.Release();
			Engine.Frame();
		}
		else
			Console.WriteLine("can't do: " + line);
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static bool Parses(string word)
	{
		return float.TryParse(word, CultureInfo.InvariantCulture, out _);
	}

	static Vector3 At(string name)
	{
		Vector3 position = GameObject.Find(name).transform.position;
		return new Vector3(position.x, position.y);
	}

	static void Show()
	{
		foreach (GameObject shown in Engine.Objects)
		{
			Transform place = shown.transform;
			string line = shown.name + " at " + place.position + " scale " + place.localScale + " z rotation " + place.localEulerAngles.z.ToString("0.##", CultureInfo.InvariantCulture);
			tk2dSprite sprite = shown.GetComponent<tk2dSprite>();
			if (sprite != null)
				line += " alpha " + sprite.color.a.ToString("0.##", CultureInfo.InvariantCulture);
			AudioSource sound = shown.GetComponent<AudioSource>();
			ParticleSystem particles = shown.GetComponent<ParticleSystem>();
			tk2dSpriteAnimator animator = shown.GetComponent<tk2dSpriteAnimator>();
			if (sound != null && sound.isPlaying || particles != null && particles.isPlaying || animator != null && animator.isPlaying)
				line += " playing";
			string[] parts = shown.GetComponents<Component>().Select(part => part.GetType().Name).ToArray();
			if (parts.Length > 0)
				line += " [" + string.Join(" ", parts) + "]";
			Console.WriteLine(line);
		}
	}
}
