/*
 * Plays the AudioSource while a Player-tagged collider is inside the trigger and stops it on exit;
 * Start overwrites any assigned source with this object's own.
 */
using UnityEngine;

public class VoiceTrigger : MonoBehaviour {

    public AudioSource audioSource;

	// Use this for initialization
	void Start () {
        audioSource = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            audioSource.Play();
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            audioSource.Stop();
        }
    }
}
