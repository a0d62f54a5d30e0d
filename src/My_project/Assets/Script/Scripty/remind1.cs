/*
 * Shows thething while a collider tagged "item" overlaps this trigger and hides it otherwise.
 * While it is shown, its sprite's flipX follows the player's facing. Update toggles flipX whenever
 * player.direction and direction are equal and then inverts direction, so the two stay opposite.
 * Example: both true sets direction false and flips the sprite once.
 */
using UnityEngine;

public class remind1 : MonoBehaviour
{
    public bool direction;
    public player player;
    public SpriteRenderer thethingrender;
    public GameObject thething;
    public bool itactive;
    // Start is called before the first frame update
    void Start()
    {
        // Hidden until an item enters.
        thething.SetActive(false);    
    }

    // Update is called once per frame
    void Update()
    {
        ITactive();
        if (itactive)
        {
            // Flips only while active, so a facing change made while hidden is applied on the next
            // frame it shows.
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
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag=="item")
        {
            itactive = true;
            
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag=="item")
        {
            itactive = false;
            
        }
    }
    void Flip()
    {
        direction = !direction;
        Vector3 q = transform.localScale;
        q.x *= -1;
        transform.localScale = q;
    }
    void ITactive()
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
}
