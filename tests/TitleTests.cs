/*
 * Times the Scene1 title letters nm1 to nm7. All are full size at 2.4 s, then they shrink from nm7
 * down while nm1 stays, and nm1 is full again after one more second.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void Letters_drop_in_shrink_from_the_last_and_drop_in_again()
	{
		Play.Scene("Scene1", "wait 2.4");
		Assert.Equal(-0.694f, Play.Find("nm7").transform.localPosition.x, 3);
		for (int i = 1; i <= 7; i++)
			Assert.Equal(1f, Play.Find("nm" + i).transform.localScale.x);

		// After 0.8 s only nm7 has shrunk.
		Program.Do("wait 0.8");
		Assert.Equal(0f, Play.Find("nm7").transform.localScale.x);
		Assert.Equal(1f, Play.Find("nm1").transform.localScale.x);

		Program.Do("wait 0.8");
		for (int i = 2; i <= 7; i++)
			Assert.Equal(0f, Play.Find("nm" + i).transform.localScale.x);

		Program.Do("wait 1");
		Assert.Equal(1f, Play.Find("nm1").transform.localScale.x);
	}
}
