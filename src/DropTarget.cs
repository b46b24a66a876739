using UnityEngine;

/// <summary>
/// A drop spot, wired like a tk2dButton: every count-th item dropped on it sends message to target.
/// </summary>
public class DropTarget : MonoBehaviour {
	public GameObject target;
	public string message;
	public int count = 1;
	public bool hide;
	int drops;

	public void Drop(GameObject item)
	{
		Destroy(item.GetComponent<Draggable>());
		if (hide)
		{
			item.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		}
		// TruckLoadScene reads this count to end its rounds.
		TruckLoadScene.exitcounter++;
		drops++;
		if (drops % count == 0)
		{
			target.SendMessage(message);
		}
	}
}
