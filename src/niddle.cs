using UnityEngine;


public class niddle : MonoBehaviour {

    // Use this for initialization
    void Start () {

        

        gameObject.transform.Rotate(new Vector3(0, 0, 0));
        // Swings between the starting angle and z = 10 degrees and back, forever.
        iTween.RotateTo(gameObject, iTween.Hash("z", 10f, "loopType", iTween.LoopType.pingPong, "speed", 20f, "easeType", iTween.EaseType.linear));
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
