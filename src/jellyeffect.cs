using UnityEngine;

public class jellyeffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// One wobble: squashed, then back to the scale it had.
		Vector3 scale = transform.localScale;
		transform.localScale = new Vector3(scale.x * 1.2f, scale.y * 0.8f, scale.z);
		iTween.ScaleTo(gameObject, iTween.Hash("x", scale.x, "y", scale.y, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
	}
}
