using UnityEngine;

public class someactive2 : MonoBehaviour
{
    public GameObject thething;
    public bool loop;
    public bool itactive;
    public bool autoclose;
    public bool work = true;
    public float autoclosetime;
    float time;
    bool ready = true;
    bool iPressed; // an I press, read in Update and seen by one physics step's triggers
    bool iQueued;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        iQueued |= Input.GetKeyDown(KeyCode.I);
        Changeit();
        AutoClose();
    }
    void FixedUpdate()
    {
        iPressed = iQueued;
        iQueued = false;
    }
    private void OnTriggerStay(Collider other)
    {
        // With work false the trigger ignores all input.
        if (!work)
        {

        }
        else if (other.tag == "Player" )
        {
            // The loop and non-loop pairs exclude each other, so one step toggles at most once.
            if (iPressed && itactive && loop)
            {
                itactive = false;
            }
            else if (iPressed && !itactive&& loop)
            {
                itactive = true;
            }
            if (iPressed && itactive && !loop&&ready)
            {
                ready = false;
                itactive = false;
            }
            else if (iPressed && !itactive && !loop&&ready)
            {
                ready = false;
                itactive = true;
            }

        }
    }
    void Changeit()
    {
        if (itactive)
        {
            thething.SetActive(true);
        }
        else if (!itactive)
        {
            thething.SetActive(false);
        }
    }
    void AutoClose()
    {
        if (autoclose&&itactive)
        {
            time += Time.deltaTime;
            // Example: with autoclosetime 3 it closes on the first frame past 3 s. time resets
            // only here, so a manual close keeps the partial count for the next activation.
            if (time>autoclosetime)
            {
                itactive = false;
                time = 0;
            }
        }
    }
}
