using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays a scene through the example's own commands and keeps what it printed.</summary>
static class Play
{
	public static string Scene(string scene, params string[] commands)
	{
		return Then(() => Program.Start(scene)) + Then(commands);
	}

	/// <summary>Runs the example's commands in the scene shown, and returns what they printed.</summary>
	public static string Then(params string[] commands)
	{
		return Then(() =>
		{
			foreach (string command in commands)
				Program.Do(command);
		});
	}

	static string Then(Action run)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			run();
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public static Vector3 At(string name)
	{
		return Find(name).transform.position;
	}

	public static bool Sounds(string name)
	{
		return Find(name).GetComponent<AudioSource>().isPlaying;
	}

	public static bool Sparkles(string name)
	{
		return Find(name).GetComponent<ParticleSystem>().isPlaying;
	}

	public static float Alpha(string name)
	{
		return Find(name).GetComponent<tk2dSprite>().color.a;
	}

	/// <summary>Whether one of the random cheers random1 to random14 plays.</summary>
	public static bool Cheers()
	{
		for (int i = 1; i <= 14; i++)
			if (Sounds("random" + i))
				return true;
		return false;
	}

	/// <summary>Checks the full celebration: particles, task sounds, and next landed with its arrow effect.</summary>
	public static void Celebrated()
	{
		Assert.True(Sparkles("KY1") && Sparkles("KY2") && Sparkles("mustardpar4"));
		Assert.True(Sounds("task4") && Sounds("task5"));
		Assert.NotNull(Find("next").GetComponent<LeftArrowEffect>());
	}
}
