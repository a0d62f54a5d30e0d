/*
 * Drives a scare scene on a figure that moves down its own axis at speed. When the Player enters
 * with ready set, control is taken, the player is flipped once and stops walking, and a timer
 * runs. Past timeto a scream and head appear; past timeto2 the figure walks off at 6.9 and control
 * returns. Past timeto3 it stops, hides its effects and destroys the collider object.
 */
using UnityEngine;

public class story2o2 : MonoBehaviour {
    public bool ready;
    public float time;
    public float timeto;
    public float timeto2;
    public float timeto3;
    public player2 player;
    Animator an;
    public Animator plaan;
    public bool timewalk;
    public GameObject head;
    public GameObject breathe;
    public GameObject scream;
    public float speed;
    public GameObject collider;
    public bool flip = true;
	// Use this for initialization
	void Start () {
        an = GetComponent<Animator>();
        breathe.SetActive(false);
        scream.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(speed * Time.deltaTime * Vector3.down);
        if(timewalk)
        {
            breathe.SetActive(true);
            an.SetBool("trans",true);
            time += Time.deltaTime;
            
        }
        // These checks are not exclusive, so they rely on timeto < timeto2 < timeto3. In the frame
        // that passes timeto3, the last block runs after the others and its settings win.
        // Resetting time to 0 with timewalk false then ends the scene.
        if(time>timeto)
        {
            breathe.SetActive(false);
            scream.SetActive(true);
            head.SetActive(true);
        }
        if(time>timeto2)
        {
            an.SetInteger("walk",1);
            speed = 6.9f;
            player.control = true;

        }
        if(time>timeto3)
        {
            speed = 0;
            head.SetActive(false);
            an.SetInteger("walk", 2);
            breathe.SetActive(false);
            scream.SetActive(false);
            Destroy(collider.gameObject);
            timewalk = false;
            time = 0;
        }
	}
    void OnTriggerEnter(Collider other)
    {
        if(ready)
        {
            if (other.tag == "Player")
            {
                player.control = false;
                timewalk = true;
                if (flip)
                {
                    player.Flip();
                    flip = false;
                }
                plaan.SetInteger("walk", 0);
            }
        }
        
        
    }
}
