using UnityEngine;

/// <summary>
/// The music is audible only while the player is inside this trigger; leaving mutes it again.
/// </summary>
public class BackgroundMusic : MonoBehaviour {
    AudioSource bgm;

    // Use this for initialization
    void Start () {
        bgm = GetComponent<AudioSource>();

    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            bgm.mute = false;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            bgm.mute = true;
        }
    }
}
