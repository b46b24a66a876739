/*
 * Samples the niddle z angle: 5 at 0.25 s, 10 at 0.5 s and 0 at 1 s, rounded to whole degrees.
 */
using Xunit;

public class NeedleTests
{
	[Fact]
	public void Needle_swings_between_0_and_10_degrees_and_back()
	{
		Play.Scene("niddle", "wait 0.25");
		Assert.Equal(5f, Play.Find("niddle").transform.localEulerAngles.z, 0);
		Program.Do("wait 0.25");
		Assert.Equal(10f, Play.Find("niddle").transform.localEulerAngles.z, 0);
		Program.Do("wait 0.5");
		Assert.Equal(0f, Play.Find("niddle").transform.localEulerAngles.z, 0);
	}
}
