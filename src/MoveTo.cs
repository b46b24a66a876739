using UnityEngine;

/// <summary>
/// Empty; the scene scripts only create one.
/// </summary>
public class MoveTo : MonoBehaviour {
}
