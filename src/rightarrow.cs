using UnityEngine;

public class rightarrow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Swings a little to the right and back, forever.
		iTween.MoveTo(gameObject, iTween.Hash("x", transform.localPosition.x + 0.3f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
