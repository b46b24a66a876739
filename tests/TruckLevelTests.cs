/*
 * Runs the truck levels and TruckBackScene through the same two controller passes. Each test
 * checks the truck's end position, the celebration, the ad calls printed to the console and the
 * scene that next loads.
 */
using UnityEngine;
using Xunit;

public class TruckLevelTests
{
	/// <summary>
	/// The two drags are split by 3.2 s; the trailing 7 s lets the second pass and the celebration
	/// finish.
	/// </summary>
	const string Passes = "wait 0.5|drag controller Arrow3|wait 3.2|drag controller Arrow2|wait 7";

	[Fact]
	public void Controller_drives_the_truck_off_twice_then_the_level_celebrates_and_next_loads_scene3()
	{
		// After the first pass the truck sits at x -7.11, flipped by scale x -1, and Arrow2
		// replaces Arrow3.
		Play.Scene("Scene2", "wait 0.5", "drag controller Arrow3", "wait 3.2");
		Assert.Equal(-7.11f, Play.At("truck").x, 2);
		Assert.Equal(-1f, Play.Find("truck").transform.localScale.x);
		Assert.Equal(1f, Play.Alpha("Arrow2"));
		Assert.Equal(0f, Play.Alpha("Arrow3"));
		Assert.Equal(-2.792f, Play.At("controller").x, 3);

		// Scene2 is restarted so that the full script runs from load and its printed output is
		// kept.
		string printed = Play.Scene("Scene2", Passes.Split('|'));
		Assert.Equal(8.76f, Play.At("truck").x, 2);
		Assert.Equal(-3.82f, Play.At("backcontroller").y, 2);
		Assert.Null(Play.Find("DepthMask2"));
		Assert.Contains("TsAdsManager.InitializeAdmobInterstitial", printed);
		Assert.Contains("TsAdsManager.ShowAdmobInterstitial", printed);
		Play.Celebrated();
		Assert.Equal(-0.87f, Play.At("next").y, 2);

		Assert.Contains("loaded Scene3", Play.Scene("Scene2", "tap next"));
	}

	[Fact]
	public void Each_truck_level_picks_its_second_pass_ad_cutter_and_next_scene_by_build_index()
	{
		// Each row gives the scene, the scene next should load, and the expected ad call, or null
		// when none is printed.
		string[][] levels =
		{
			new[] { "Scene3", "Scene4", null },
			new[] { "Scene4", "Scene5", null },
			new[] { "Scene6", "Scene7", "TsAdsManager.ShowUnityAd" },
			new[] { "Scene7", "Scene8", null },
		};
		foreach (string[] level in levels)
		{
			string printed = Play.Scene(level[0], Passes.Split('|'));
			Assert.Equal(8.76f, Play.At("truck").x, 2);
			Play.Celebrated();
			// Null rows require that no TsAdsManager output appears at all.
			Assert.Equal(level[2] != null, printed.Contains("TsAdsManager."));
			if (level[2] != null)
				Assert.Contains(level[2], printed);
			Assert.Contains("loaded " + level[1], Play.Scene(level[0], "tap next"));
		}

		// The cutter starts rotated and ends the passes at 0 with its iTween removed.
		Play.Scene("Scene4", "wait 0.5");
		Assert.NotEqual(0f, Play.Find("cutter").transform.localEulerAngles.z);
		Play.Scene("Scene4", Passes.Split('|'));
		Assert.Equal(0f, Play.Find("cutter").transform.localEulerAngles.z);
		Assert.Null(Play.Find("cutter").GetComponent<iTween>());

		Play.Scene("Scene6", "wait 0.5");
		Assert.True(Play.Find("cutter").GetComponent<tk2dSpriteAnimator>().isPlaying);
		Play.Scene("Scene6", Passes.Split('|'));
		Assert.False(Play.Find("cutter").GetComponent<tk2dSpriteAnimator>().isPlaying);
	}

	[Fact]
	public void Build_index_4_has_no_next_scene()
	{
		Play.Scene("Scene2");
		// The loader builds Scene2 but returns 4, which becomes the loaded build index; tapping
		// next then keeps index 4 and moves next to x 12.
		Engine.Loader = name => { Scenes.Build("Scene2"); return 4; };
		Engine.Load("Scene2");
		Program.Do("tap next");
		Program.Do("wait 0.1");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(12f, Play.At("next").x);
	}

	[Fact]
	public void TruckBackScene_drives_both_passes_to_its_celebration()
	{
		Play.Scene("TruckBackScene", Passes.Split('|'));
		// TruckBackScene stops at 7.25 rather than 8.76.
		Assert.Equal(7.25f, Play.At("truck").x, 2);
		Assert.Equal(-3.82f, Play.At("backcontroller").y, 2);
		Play.Celebrated();
	}
}
