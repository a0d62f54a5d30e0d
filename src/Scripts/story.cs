/*
 * Runs a scripted scene when storynumb is 1. It takes control from the player, plays a door sound
 * after 4 seconds and spawns the enemy here once, then after 10 seconds gives control back and
 * destroys thisstory. An object tagged enemy entering the trigger removes the spawned copy and
 * sets the player animator's change value to 1.
 */
using UnityEngine;

public class story : MonoBehaviour {
    public int storynumb;
    public Animator playeranime;
    public GameObject enemy;
    public GameObject thisstory;
    public float time;
    public player player;
    public bool oneenemy = true;
    public AudioClip opendoor;
    public bool story1 = true;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (storynumb == 1)
        {
            if (story1)
            {
                time += Time.deltaTime;
                player.control = false;
                if (time > 4f)
                {
                    if (oneenemy)
                    {
                        AudioSource.PlayClipAtPoint(opendoor,transform.position);
                        Instantiate(enemy, transform.position, Quaternion.identity);
                        oneenemy = false;
                    }
                }
                if (time > 10f)
                {
                    story1 = false;
                    player.control = true;
                    Destroy(thisstory);
                }
            }
            
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "enemy")
        {
            // Unity names a spawned copy after its prefab plus "(Clone)", and Find returns one
            // such object.
            Destroy(GameObject.Find("enemyanime(Clone)"));
            if (storynumb == 1)
            {
                playeranime.SetInteger("change", 1);
            }
        }
    }
}
