using UnityEngine;

/// <summary>
/// Makes a light flicker while the player is inside this trigger. It hides a black shadow object,
/// plays a sound at a given point, and shows the shadow again after lighttime. Leaving the trigger
/// stops the timers but leaves the shadow as it was.
/// </summary>
public class lightflash : MonoBehaviour {
    public GameObject blackshadow;
    public AudioClip voice;
    public GameObject position;
    public float lighttime;
    public float NextFlickerTime;
    public float time;
    public float time2;
    int onetime = 1;
    public bool nowactive = false;
    // Use this for initialization
    void Start() {
        // Seeds Unity's random generator from a fresh GUID so the flicker timing differs between
        // runs.
        Random.InitState(System.Guid.NewGuid().GetHashCode());
        blackshadow.SetActive(true);
        NextFlickerTime = Random.Range(.1f, 3f);
    }

    // Update is called once per frame
    void Update()
    {
        if (nowactive)
        {
            time += Time.deltaTime;
            // Once time passes the threshold, a new threshold is drawn every frame. time2 only
            // grows on frames where time is still past the current threshold, and onetime makes
            // the shadow hide and the sound play once per flash.
            if (time > NextFlickerTime)
            {
                NextFlickerTime = Random.Range(.1f, 2f);
                if (onetime==1)
                {
                    blackshadow.SetActive(false);
                    AudioSource.PlayClipAtPoint(voice, position.transform.position);
                    onetime = 0;
                }

                time2 += Time.deltaTime;
                if (time2 > lighttime)
                {
                    onetime = 1;
                    time = 0;
                    time2 = 0;
                    blackshadow.SetActive(true);
                }
            }
        }
        
    }
    void OnTriggerStay(Collider other)
    {
        if(other.tag == "Player")
        {
            nowactive = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            nowactive = false;
        }
    }
}
