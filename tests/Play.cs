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
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			Program.Start(scene);
			foreach (string command in commands)
				Program.Do(command);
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
}
