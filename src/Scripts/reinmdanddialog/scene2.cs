/*
 * Reveals a room while the player is inside its trigger by setting every sprite on this object and
 * its children to full alpha, and hides the room at zero alpha otherwise. When dark is set,
 * entering and leaving also switch the dark flag on the playeritem2 script, which shows or hides
 * the player's dark-mode light objects.
 */
using UnityEngine;

public class scene2 : MonoBehaviour {
    SpriteRenderer bg1;
    public bool roomtrue;
    public bool dark;
    public playeritem2 player;
    // Use this for initialization
    void Start () {
        bg1 = GetComponent<SpriteRenderer>();
        // Starts transparent, so the room appears only once the player enters.
        bg1.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);

    }

    // Update is called once per frame
    void Update () {
        Roomtrue();
    }


    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            roomtrue = true;
        }
        if(dark)
        {                    
            if (other.gameObject.tag == "Player")
            {
                player.dark = true;
            }
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            roomtrue = false;
        }
        if (dark)
        {
            if (other.gameObject.tag == "Player")
            {
                player.dark = false;
            }
        }
    }
    /// <summary>
    /// Sets the flag again on every physics step the player stays, so it remains true while the
    /// player is inside.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            roomtrue = true;
        }
    }
    void Roomtrue()
    {
        if (roomtrue)
        {
            // The list includes this object's own renderer and inactive children. The colour is
            // written again every frame, whichever way roomtrue points.
            Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
            foreach (Renderer renderer in renderers)
            {
                renderer.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 1f);
            }
            bg1.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 1f);
        }
        if (!roomtrue)
        {
            Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
            foreach (Renderer renderer in renderers)
            {
                renderer.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);
            }
            bg1.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);
        }
    }
}
