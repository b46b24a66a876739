/*
 * Plays a repeating wave over seven pieces, nm1 to nm7. One after another, 0.2s apart, each
 * bounces into a fixed local position and grows to full size. The pieces then shrink away in
 * reverse order, and the wave starts again. iTween oncomplete callbacks carry the loop: nm7's move
 * in name calls nameefect, and nm1's shrink in nameefect calls name.
 */
using UnityEngine;


public class nameeffect : MonoBehaviour {

    // Use this for initialization
    void Start () {

        name();
	
	}
    void name()
    {
        // Delays step by 0.2s, from 0.1s for nm1 to 1.3s for nm7, so each piece lands just after
        // the one before it.
        iTween.MoveTo(GameObject.Find("nm1"), iTween.Hash("x", -3.831736f, "y", 0.4813919f, "time", 1f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("nm2"), iTween.Hash("x", -3.4179f, "y", 0.9170095f, "time", 1f, "delay", 0.3f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("nm3"), iTween.Hash("x", -2.93551f, "y", 1.158834f, "time", 1f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("nm4"), iTween.Hash("x",  -2.39411f , "y", 1.21916f , "time", 1f, "delay", 0.7f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("nm5"), iTween.Hash("x", -1.759188f, "y", 1.135622f, "time", 1f, "delay", 0.9f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("nm6"), iTween.Hash("x", -1.180055f, "y", 0.900903f, "time", 1f, "delay", 1.1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
        // nm7 starts last, and its 1s move ends at 2.3s, after every other move has finished, so
        // its oncomplete starts the shrink.
        iTween.MoveTo(GameObject.Find("nm7"), iTween.Hash("x", -0.6940289f, "y", 0.6498876f, "time", 1f, "delay", 1.3f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nameefect", "oncompletetarget", gameObject));
        //+++++++++++++++++++++++++++++++++++++++++++++++++scale
        iTween.ScaleTo(GameObject.Find("nm1"), iTween.Hash("x", 1f, "y", 1f, "time", .5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
        // Each ScaleTo reuses its move's delay but lasts only 0.5s, so a piece reaches full size
        // halfway through its bounce.
        iTween.ScaleTo(GameObject.Find("nm2"), iTween.Hash("x", 1f, "y", 1f, "time", .5f, "delay", 0.3f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("nm3"), iTween.Hash("x", 1f, "y", 1f, "time", .5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("nm4"), iTween.Hash("x", 1f, "y", 1f, "time", .5f, "delay", 0.7f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("nm5"), iTween.Hash("x", 1f, "y", 1f, "time", .5f, "delay", 0.9f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("nm6"), iTween.Hash("x", 1f, "y", 1f, "time", .5f, "delay", 1.1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("nm7"), iTween.Hash("x", 1f, "y", 1f, "time", .5f, "delay", 1.3f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
    }
    /// <summary>
    /// Positions are never reset. On later passes the moves in name have no distance to cover, and
    /// only the scale-up is seen.
    /// </summary>
    void nameefect()
    {

        //++++++++++++++++++++++++++++++++++++++++++++++scale        
        iTween.ScaleTo(GameObject.Find("nm7"), iTween.Hash("x", 0f, "y", 0f, "time", .5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        // The shrink runs from nm7 to nm1, again 0.2s apart, with an elastic ease toward zero.
        iTween.ScaleTo(GameObject.Find("nm6"), iTween.Hash("x", 0f, "y", 0f, "time", .5f, "delay", 0.3f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(GameObject.Find("nm5"), iTween.Hash("x", 0f, "y", 0f, "time", .5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(GameObject.Find("nm4"), iTween.Hash("x", 0f, "y", 0f, "time", .5f, "delay", 0.7f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(GameObject.Find("nm3"), iTween.Hash("x", 0f, "y", 0f, "time", .5f, "delay", 0.9f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(GameObject.Find("nm2"), iTween.Hash("x", 0f, "y", 0f, "time", .5f, "delay", 1.1f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        // nm1's shrink starts at 1.3s and ends at 1.8s, the last of the group. Calling name from
        // it restarts the wave only after every piece is hidden.
        iTween.ScaleTo(GameObject.Find("nm1"), iTween.Hash("x", 0f, "y", 0f, "time", .5f, "delay", 1.3f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "name", "oncompletetarget", gameObject));
        
    }
    // Update is called once per frame
    void Update () {
	
	}
}
