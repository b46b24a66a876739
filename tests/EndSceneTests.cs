/*
 * Plays the end-of-level scenes through text commands like Program's. It checks positions, sounds,
 * particles and the printed or loaded lines. Play.Then continues the run that Play.Scene opened,
 * so later asserts see the state left by earlier commands.
 */
using UnityEngine;
using Xunit;

public class EndSceneTests
{
	[Fact]
	public void Train_runs_then_its_buttons_settle_and_lead_home_retry_and_rateus()
	{
		string printed = Play.Scene("Scene11", "wait 8.1");
		Assert.Equal(39.93f, Play.At("train").x, 2);
		Assert.Equal(28.56f, Play.At("tk2dCamera").x, 2);
		// Both train sounds, which play from the moment the scene is built, must have stopped by
		// 8.1 s.
		Assert.False(Play.Sounds("trainsound1") || Play.Sounds("trainsound2"));
		Assert.Contains("TsAdsManager.ShowChartboost", printed);
		foreach (string button in new[] { "home", "retry", "rateus" })
		{
			Assert.Equal(-1.5f, Play.At(button).y, 2);
			Assert.Equal(0f, Play.Find(button).transform.localEulerAngles.z);
		}
		// retry, built at x 28 like the other buttons, must end at 28.35.
		Assert.Equal(28.35f, Play.At("retry").x, 2);
		Play.Then("wait 1.1");
		Play.Celebrated();

		Assert.Contains("TsAdsManager.RateUs", Play.Then("tap rateus"));
		Assert.Contains("loaded Scene2", Play.Then("tap retry"));
		Assert.Contains("loaded Scene1", Play.Scene("Scene11", "wait 8.1", "tap home"));
	}

	[Fact]
	public void Buttons_ignore_a_tap_while_disabled_or_without_their_collider()
	{
		// Taps within the first 3 s do nothing: the only printed line is the scene load.
		Assert.Equal("loaded Scene11\n", Play.Scene("Scene11", "wait 3", "tap home", "tap retry", "tap rateus", "wait 0.1"));
		// Tapping machine at 0.5 s must neither start a tween on rock1 nor turn open1 from its
		// built 33.51 degrees.
		Play.Scene("Scene10", "wait 0.5", "tap machine", "wait 0.6");
		Assert.Null(Play.Find("rock1").GetComponent<iTween>());
		Assert.Equal(33.51f, Play.Find("open1").transform.localEulerAngles.z, 2);
	}

	[Theory]
	[InlineData("ScenePartsIntro")]
	[InlineData("ScenePartsSix")]
	[InlineData("ScenePartsSeven")]
	public void The_part_put_in_place_starts_the_celebration(string scene)
	{
		Play.Scene(scene, "wait 0.1");
		Assert.True(Play.Cheers());
		Assert.False(Play.Sparkles("KY1"));
		Play.Then("drag part parthint", "wait 1.1");
		Play.Celebrated();
	}

	[Theory]
	[InlineData("SubparEndSceneA")]
	[InlineData("SubparEndSceneB")]
	[InlineData("SubparEndSceneWithCall")]
	[InlineData("TruckEndScene")]
	public void The_part_put_in_place_starts_the_subpar_celebration(string scene)
	{
		Play.Scene(scene, "wait 0.1");
		Assert.Equal(scene != "TruckEndScene", Play.Cheers());
		Play.Then("drag part parthint", "wait 1.1");
		Assert.True(Play.Sparkles("subpar1") && Play.Sparkles("subpar2"));
		Assert.True(Play.Sounds("task4") && Play.Sounds("task5"));
		Assert.NotNull(Play.Find("next").GetComponent<LeftArrowEffect>());
		if (scene == "SubparEndSceneWithCall")
			for (int i = 1; i <= 4; i++)
				Assert.NotEqual(new Vector3(i * 2 - 5, 4), Play.At("p" + i));
	}

	[Fact]
	public void The_celebration_pieces_keep_flying_to_new_points()
	{
		Play.Scene("ScenePartsIntro", "drag part parthint", "wait 10");
		Vector3 before = Play.At("p1");
		Play.Then("wait 0.2");
		Assert.NotEqual(before, Play.At("p1"));
	}
}
