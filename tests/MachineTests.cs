/*
 * Drives Scene9 and Scene10 through scripted commands and checks positions, sprite alpha and
 * sounds at set times. In Scene9, items are fed one by one into a machine that leaves and comes
 * back. In Scene10, the machine is tapped four times to carry rocks onto hints. Each test starts
 * its scene fresh with Play.Scene and continues with Play.Then, so waits add up from scene start.
 */
using UnityEngine;
using Xunit;

public class MachineTests
{
	[Fact]
	public void Six_items_go_into_the_machine_then_the_celebration_and_next_loads_scene10()
	{
		Play.Scene("Scene9", "wait 2.5");
		Assert.Equal(0f, Play.At("machine").x, 2);
		Assert.NotNull(Play.Find("item1").GetComponent<jellyeffect>());
		Assert.True(Play.Cheers());

		Play.Then("drag item1 machine");
		// A drop onto the machine hides the item at once.
		Assert.Equal(0f, Play.Alpha("item1"));
		Play.Then("wait 1.5");
		Assert.True(Play.At("machine").x > 4);
		Play.Then("wait 0.8");
		// The machine first passes x 4, then 0.8 s later it is left of -5, and the next item
		// appears.
		Assert.True(Play.At("machine").x < -5);
		Assert.Equal(1f, Play.Alpha("item2"));
		Assert.Equal(new Vector3(0, -0.62f), Play.At("item2"));
		for (int i = 2; i <= 6; i++)
			Play.Then("wait 2.5", "drag item" + i + " machine", "wait 2.3");
		Play.Then("wait 1.1");
		Play.Celebrated();
		Assert.Contains("loaded Scene10", Play.Then("tap next"));
	}

	[Fact]
	public void An_item_dropped_away_from_the_machine_stays_out_and_can_be_dragged_again()
	{
		Play.Scene("Scene9", "wait 2.5");
		// The counter is taken before the drop, so a miss must leave it unchanged.
		int drops = TruckLoadScene.exitcounter;
		Play.Then("drag item1 3 -2", "wait 3");
		Assert.Equal(new Vector3(3, -2), Play.At("item1"));
		Assert.Equal(0f, Play.At("machine").x, 2);
		Assert.Equal(1f, Play.Alpha("item1"));
		Assert.Equal(drops, TruckLoadScene.exitcounter);

		Play.Then("drag item1 machine", "wait 1.5");
		Assert.True(Play.At("machine").x > 4);
	}

	[Fact]
	public void Four_rounds_carry_the_rocks_onto_the_hints_in_order_then_next_loads_scene11()
	{
		Play.Scene("Scene10", "wait 1.1", "tap machine", "wait 3.6");
		// After the first tap, hints 1 and 2 are full and hints 3 and 4 are half visible.
		Assert.Equal(new[] { 1f, 1f, 0.5f, 0.5f }, new[] { Play.Alpha("rockhint1"), Play.Alpha("rockhint2"), Play.Alpha("rockhint3"), Play.Alpha("rockhint4") });
		Play.Then("wait 1.1", "tap machine", "wait 1.6");
		// The second round puts rock1 and rock2 onto hints 3 and 4.
		Assert.Equal(Play.At("rockhint3"), Play.At("rock1"));
		Assert.Equal(Play.At("rockhint4"), Play.At("rock2"));
		// The third and fourth taps must leave all eight hints opaque.
		Play.Then("wait 2", "wait 1.1", "tap machine", "wait 3.6", "wait 1.1", "tap machine", "wait 3.6");
		for (int i = 1; i <= 8; i++)
			Assert.Equal(1f, Play.Alpha("rockhint" + i));
		Play.Then("wait 1.1");
		Play.Celebrated();
		Assert.Contains("loaded Scene11", Play.Then("tap next"));
	}
}
