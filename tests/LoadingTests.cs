/*
 * Plays the loading scenes, Scene5 and Scene8, through commands and checks when a drop takes
 * effect and where the truck stops.
 */
using UnityEngine;
using Xunit;

public class LoadingTests
{
	[Fact]
	public void Steel_can_be_put_in_place_only_once_the_main_steel_is_down()
	{
		// A drop at 0.5 s has no effect: steel stays at its built (3, -2) and Arrow3 keeps full
		// alpha.
		Play.Scene("Scene5", "wait 0.5", "drag steel Arrow3", "wait 2.6");
		Assert.Equal(new Vector3(3, -2), Play.At("steel"));
		Assert.Equal(4.254f, Play.At("mainsteel").y, 3);
		Assert.Equal(1f, Play.Alpha("Arrow3"));

		Play.Then("drag steel Arrow3", "wait 1.1");
		Assert.Equal(8.51f, Play.At("mainsteel").y, 2);
		Play.Celebrated();
		Assert.Contains("loaded Scene6", Play.Then("tap next"));
	}

	[Fact]
	public void Four_rounds_of_three_items_each_load_the_truck_which_stops_further_left_each_time()
	{
		Play.Scene("Scene8", "wait 4.2");
		Assert.Equal(-2.86f, Play.At("truck").x, 2);
		Assert.Equal(0.419f, Play.At("rod").y, 3);
		Assert.True(Play.Cheers());

		Play.Then("drag item1 truck", "wait 1");
		Assert.Equal(-2.86f, Play.At("truck").x, 2);
		Assert.Equal(0f, Play.Alpha("item1"));

		// Each stop is 1.35 left of the last, starting from -2.86. A stop follows every third
		// drop, since the truck spot has count 3.
		float[] stops = { -4.21f, -5.56f, -6.91f };
		for (int round = 0; round < 3; round++)
		{
			int first = round * 3;
			Play.Then("drag item" + (first + 2) + " truck", "drag item" + (first + 3) + " truck", "wait 4.7", "drag item" + (first + 4) + " truck");
			Assert.Equal(stops[round], Play.At("truck").x, 2);
		}
		Play.Then("drag item11 truck", "drag item12 truck", "wait 3.1");
		Play.Celebrated();
		Assert.Contains("loaded Scene9", Play.Then("tap next"));
	}

	[Fact]
	public void The_rounds_end_only_once_the_drop_count_passes_9()
	{
		foreach (int drops in new[] { 6, 7 })
		{
			Play.Scene("Scene8", "wait 4.2");
			// Set after loading. The three drops raise it to 9 or 10, and only 10 ends the rounds,
			// which sends the truck to -8.84.
			TruckLoadScene.exitcounter = drops;
			Play.Then("drag item1 truck", "drag item2 truck", "drag item3 truck", "wait 4");
			Assert.Equal(drops == 7, Play.Sounds("task4"));
			Assert.Equal(drops == 7 ? -8.84f : -4.21f, Play.At("truck").x, 2);
		}
	}
}
