using UnityEngine;

public class playerchangeway2 : MonoBehaviour {
    public GameObject outsideout1;
    public GameObject outsideside1;
    // Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        

    }
    void OnTriggerStay(Collider other)
    {
        if(other.name == "outsideout1")
        {
            if(Input.GetKeyDown(KeyCode.W))
            {
                gameObject.transform.position = outsideside1.transform.position;
            }
        }
        else if(other.name == "outsideside1")
        {
            gameObject.transform.position = outsideout1.transform.position;
        }
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "outsideout1" && Input.GetKeyDown(KeyCode.W))
        {
            gameObject.transform.position = outsideside1.transform.position;
        }
        else if (other.name == "outsideside1")
        {
            gameObject.transform.position = outsideout1.transform.position;
        }
    }
}
