using UnityEngine;

public class playerchangeway2 : MonoBehaviour {
    public GameObject outsideout1;
    public GameObject outsideside1;
    bool wPressed; // a W press, read in Update and seen by one physics step's triggers
    bool wQueued;
    // Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        // Key-downs are ORed in so a press between physics steps is not lost.
        wQueued |= Input.GetKeyDown(KeyCode.W);

    }
    void FixedUpdate()
    {
        // Trigger callbacks run after FixedUpdate, so a press is visible to exactly one physics
        // step's triggers.
        wPressed = wQueued;
        wQueued = false;
    }
    void OnTriggerStay(Collider other)
    {
        if(other.name == "outsideout1")
        {
            if(wPressed)
            {
                gameObject.transform.position = outsideside1.transform.position;
            }
        }
        else if(other.name == "outsideside1")
        {
            // Touching outsideside1 sends the player back with no key needed.
            gameObject.transform.position = outsideout1.transform.position;
        }
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "outsideout1" && wPressed)
        {
            gameObject.transform.position = outsideside1.transform.position;
        }
        else if (other.name == "outsideside1")
        {
            gameObject.transform.position = outsideout1.transform.position;
        }
    }
}
