/*
 * Opens a door while the player stands in its trigger. Entry plays openSound at vois's position
 * and sets open, Stay keeps it set, and Exit clears it. Each frame, Update writes open to the
 * animator's close integer: 1 for open, 0 for shut.
 */
using UnityEngine;

public class outsidebuidedoor : MonoBehaviour {

    Animator an;
    public bool open;
    public AudioClip openSound;
    public GameObject vois;

    // Use this for initialization
    void Start()
    {
        an = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update () {
        if(open)
        {
            an.SetInteger("close", 1);
        }else if(!open)
        {
            an.SetInteger("close", 0);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            AudioSource.PlayClipAtPoint(openSound, vois.transform.position);
            open = true;
        }
    }
    /// <summary>
    /// Setting open on every stay frame keeps it true for as long as the player remains inside.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if(other.tag == "Player")
        {
            open = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if(other.tag == "Player")
        {
            open = false;
        }
    }
}
