// Stand-in for 2D Toolkit (tk2d), the sprite kit that the scripts call: a sprite's colour, a sprite
// animator that can be stopped, and a button that sends its message when it is tapped.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool isPlaying { get; private set; } = true;

	public void Stop()
	{
		isPlaying = false;
	}
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp()
	{
		if (enabled)
			targetObject.SendMessage(messageName);
	}
}
