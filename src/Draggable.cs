using UnityEngine;

/// <summary>
/// Follows the pointer while it is dragged; released inside a DropTarget's collider, it is handed
/// to that DropTarget, else it stays where it is and can be dragged again.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Draggable : MonoBehaviour {
	Vector3 offset;

	void OnMouseDown () {
		offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	void OnMouseDrag () {
		transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition) + offset;
	}

	void OnMouseUp () {
		foreach (DropTarget spot in FindObjectsOfType<DropTarget>())
		{
			if (spot.GetComponent<BoxCollider>().bounds.Contains(transform.position))
			{
				spot.Drop(gameObject);
				return;
			}
		}
	}
}
