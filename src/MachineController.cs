/*
 * Runs a four-round scene: a machine slides in, waits for a tap, sends two rocks onto numbered
 * hint spots, slides out, and after the fourth round a closing celebration plays. Control passes
 * through iTween oncomplete callbacks. machineenter ends in machinebtntrue, the tap handler
 * machinebtn ends in machineexit, machineexit ends in resetmachine, and resetmachine either starts
 * the next round or calls endscene. The fields endcounter, hint1, hint2 and clip are shared across
 * these callbacks, so the calls must keep this order.
 */
using UnityEngine;


public class MachineController : MonoBehaviour {
    /// <summary>
    /// Number of the first rockhint target for the current round; it starts at -1 so the first
    /// machinebtntrue raises it to 1.
    /// </summary>
    int hint1;
    int hint2;
    /// <summary>
    /// Count of finished rounds; values 0 to 3 pick the machine's stop in machineenter, and 4 ends
    /// the scene.
    /// </summary>
    int endcounter;
    /// <summary>
    /// Number of the sound started in resetmachine, kept so endscene can stop that same clip.
    /// </summary>
    int clip;
    
	// Use this for initialization
	void Start () {
        endcounter = 0;
        hint1 = -1;
        hint2 = 0;

        // The button stays off until the machine has arrived, so a tap cannot run machinebtn while
        // it is still moving.
        GameObject.Find("machine").GetComponent<tk2dButton>().enabled=false;
        // Arrow2 is hidden by zero scale rather than deactivated, because GameObject.Find only
        // finds active objects and later calls look it up by name.
        GameObject.Find("Arrow2").transform.localScale = new Vector2(0f, 0f);


        machineenter();

	
	}
    void machineenter()
    {
        // Rounds alternate between x 4.945471 and 6.58, and rounds 2 and 3 also set y to -0.15.
        // Any other endcounter starts no move, so machinebtntrue would never run.
        if (endcounter == 0)
        {
            iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 4.945471f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "machinebtntrue","oncompletetarget",gameObject));
        }
        if (endcounter == 1)
        {
            iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 6.58f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "machinebtntrue", "oncompletetarget", gameObject));
        }
        if (endcounter == 2)
        {
            iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 4.945471f,"y",-0.15, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "machinebtntrue", "oncompletetarget", gameObject));
        }
        if (endcounter == 3)
        {
            iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 6.58f, "y", -0.15, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "machinebtntrue", "oncompletetarget", gameObject));
        }

        // Makes the rocks visible again after machineexit set their alpha to 0.
        GameObject.Find("rock1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("rock2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

    }
    void machinebtntrue()
    {
        // Random.Range with ints excludes the upper bound, so this picks one of random1 to
        // random14.
        GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
        GameObject.Find("machine").GetComponent<tk2dButton>().enabled = true;

         
        GameObject.Find("Arrow2").transform.localScale = new Vector2(1f, 1f);
        GameObject.Find("Arrow2").AddComponent<LeftArrowEffect>();

        // Over the four rounds hint1 goes -1 to 1, 3, 5, 7 and hint2 to 2, 4, 6, 8, so each round
        // uses a new pair from rockhint1 to rockhint8.
        hint1 += 2;
        hint2 = hint1 + 1;
        Debug.Log(hint1);
        Debug.Log(hint2);

    }
    void machinebtn()
    {
        // Turned off first so a second tap can't start another carry with the same hints.
        GameObject.Find("machine").GetComponent<tk2dButton>().enabled = false;
      

        GameObject.Find("Arrow2").transform.localScale = new Vector2(0f, 0f);
        iTween.Stop(GameObject.Find("Arrow2"));
        // The effect component and its iTween are removed so the next round's AddComponent does
        // not stack a second effect on the arrow.
        Destroy(GameObject.Find("Arrow2").GetComponent<LeftArrowEffect>());
        Destroy(GameObject.Find("Arrow2").GetComponent<iTween>());


        iTween.RotateTo(GameObject.Find("open1"), iTween.Hash("z", 8f, "time", 1f,  "easetype", iTween.EaseType.linear));
        // The rocks take the x and y of the rockhint local positions as targets and start 0.5s
        // after the lid begins turning.
        iTween.MoveTo(GameObject.Find("rock1"), iTween.Hash("x", GameObject.Find("rockhint" + hint1).transform.localPosition.x, "y", GameObject.Find("rockhint" + hint1).transform.localPosition.y, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
        // Only rock2's move carries the oncomplete. Both moves share the same time and delay, so
        // they end together.
        iTween.MoveTo(GameObject.Find("rock2"), iTween.Hash("x", GameObject.Find("rockhint" + hint2).transform.localPosition.x, "y", GameObject.Find("rockhint" + hint2).transform.localPosition.y, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "machineexit", "oncompletetarget", gameObject));
        iTween.ScaleTo(GameObject.Find("rock1"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("rock2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
        

    }
    void machineexit()
    {
        // The hint sprites turn opaque while the flying rocks turn transparent, so the rocks
        // appear to settle into the hint spots.
        GameObject.Find("rockhint" + hint1).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("rockhint" + hint2).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("rock1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("rock2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();

        iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 9.38f, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete", "resetmachine", "oncompletetarget", gameObject));
   
    }

    void resetmachine()
    {
        clip = Random.Range(1, 15);
        GameObject.Find("random" + clip).GetComponent<AudioSource>().Play();

        for (int i = 1; i <= 2; i++)
        {
            // Both rocks return to their start point at half size, ready for the next round's
            // flight and ScaleTo back to 1.
            GameObject.Find("rock" + i).transform.localPosition = new Vector2(-3.566571f, -0.1768326f);
            GameObject.Find("rock" + i).transform.localScale = new Vector2(0.5f, 0.5f);
        }
        GameObject.Find("open1").transform.localRotation = Quaternion.Euler(0f, 0f, 33.51f);

        // endcounter reaches 4 after the fourth round, and then endscene runs instead of another
        // entry.
        endcounter++;

        if (endcounter <= 3)
        {
            
            
                machineenter();
            
          
        }
        else
        {
          
                endscene();
           
              
            
            
        }
    }

    public void endscene() 
    {
        
        // Stops the clip that resetmachine has just started. The next object then bounces in, and
        // its arrival calls nexteffect.
        GameObject.Find("random" + clip).GetComponent<AudioSource>().Stop();
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 2.79f, "y", 0.95f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", gameObject));
        // p1 to p4 swing back and forth to -1080 degrees without end while call1 also moves them
        // around.
        iTween.RotateTo(GameObject.Find("p1")  , iTween.Hash("z", -1080f, "loopType", iTween.LoopType.pingPong, "speed", 1000f, "easeType", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("p2")  , iTween.Hash("z", -1080f, "loopType", iTween.LoopType.pingPong, "speed", 1000f, "easeType", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("p3")  , iTween.Hash("z", -1080f, "loopType", iTween.LoopType.pingPong, "speed", 1000f, "easeType", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("p4")  , iTween.Hash("z", -1080f, "loopType", iTween.LoopType.pingPong, "speed", 1000f, "easeType", iTween.EaseType.linear));
        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("mustardpar"+i).GetComponent<ParticleSystem>().Play();
        }

      
        GameObject.Find("KY1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("KY2").GetComponent<ParticleSystem>().Play();

        call1();

        GameObject.Find("task5").GetComponent<AudioSource>().Play();
        GameObject.Find("task4").GetComponent<AudioSource>().Play();
    
    
    }

    void call1()
    { 
        // Float Random.Range includes both bounds. The pieces move at speed 6, so their arrival
        // times differ with path length, and only p1's arrival triggers the next set of targets.
        iTween.MoveTo(GameObject.Find("p1"), iTween.Hash("x", Random.Range(-4.86f, 4.49f), "y", Random.Range(-3.23f, 2.40f), "speed", 6f, "easetype", iTween.EaseType.linear, "oncomplete", "call2", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("p2"), iTween.Hash("x", Random.Range(-4.86f, 4.49f), "y", Random.Range(-3.23f, 2.40f), "speed", 6f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("p3"), iTween.Hash("x", Random.Range(-4.86f, 4.49f), "y", Random.Range(-3.23f, 2.40f), "speed", 6f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("p4"), iTween.Hash("x", Random.Range(-4.86f, 4.49f), "y", Random.Range(-3.23f, 2.40f), "speed", 6f, "easetype", iTween.EaseType.linear ));






    }
    // p1's arrival sends the pieces off to new random points, for as long as the celebration lasts.
    void call2()
    {
        call1();
    }
    void nexteffect()
    {
        GameObject.Find("next").AddComponent<LeftArrowEffect>();
    }
    void next() 
    {
        // Loads Scene11 by name, which requires that scene to be in the build settings.
        Application.LoadLevel("Scene11");
    }


	// Update is called once per frame
	void Update () {

	
	}
}
