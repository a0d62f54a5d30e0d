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
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Changeit();
        AutoClose();
    }
    private void OnTriggerStay(Collider other)
    {
        if (!work)
        {

        }
        else if (other.tag == "Player" )
        {
            if (Input.GetKeyDown(KeyCode.I) && itactive && loop)
            {
                itactive = false;
            }
            else if (Input.GetKeyDown(KeyCode.I) && !itactive&& loop)
            {
                itactive = true;
            }
            if (Input.GetKeyDown(KeyCode.I) && itactive && !loop&&ready)
            {
                ready = false;
                itactive = false;
            }
            else if (Input.GetKeyDown(KeyCode.I) && !itactive && !loop&&ready)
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
            if (time>autoclosetime)
            {
                itactive = false;
                time = 0;
            }
        }
    }
}
