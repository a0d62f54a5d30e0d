/*
 * Shows a hint object while something tagged item is inside this trigger and hides it otherwise.
 * While the hint is shown, its sprite is turned to face opposite the player: whenever direction
 * equals player.direction, direction is inverted and flipX toggled.
 */
using UnityEngine;

public class remind : MonoBehaviour {
    public bool direction;
    public player2 player;
    public SpriteRenderer thethingrender;
    public GameObject thething;
    Rigidbody rig;
    public bool itactive;
    void OnDestroy()
    {
        print("11");
    }
    void Start()
    {
        rig = GetComponent<Rigidbody>();
        // Hidden until an item enters.
        thething.active = false;
    }
    void Update()
    {
        ITactive();
        if (itactive)
        {
            if (player.direction && direction)
            {
                direction = false;
                thethingrender.flipX = !thethingrender.flipX;
            }
            else if (!player.direction && !direction)
            {
                direction = true;
                thethingrender.flipX = !thethingrender.flipX;
            }
        }        
    }
    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "item")
        {
            itactive = true;
        }        
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "item")
        {
            itactive = false;
        }
    }
    void ITactive()
    {
        if(itactive)
        {
            thething.SetActive(true);
        }
        else if(!itactive)
        {
            thething.SetActive(false);
        }
    }
}
