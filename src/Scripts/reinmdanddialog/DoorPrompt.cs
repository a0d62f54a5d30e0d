/*
 * Shows a prompt picture while an object tagged Player is inside this trigger and hides it when
 * that object leaves; the picture starts hidden.
 */
using UnityEngine;

public class DoorPrompt : MonoBehaviour {
    public GameObject PromptPicture;
    // Use this for initialization
    void Start () {
        PromptPicture.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            PromptPicture.SetActive(true);
        }        
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PromptPicture.SetActive(false);
        }
    }
    /// <summary>
    /// Shows it again on every physics step the player stays, so it comes back if something else
    /// hid it.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PromptPicture.SetActive(true);
        }
    }
}
