/*
 * Runs one floor's elevator door and call button. The animator's change is 1 when panel.nowlevel
 * equals thislevel and 0 otherwise, and doortrue mirrors it. U or U_B inside the trigger sets the
 * big selector's level to this floor and sets panel.inputbutton. elevatorbuttonsmall then carries
 * the car here.
 */
using UnityEngine;

public class nowlevel : MonoBehaviour {

    public int thislevel;
    public elevatorbuttonsmall panel;
    public elevatotbigbutton elebig;
    public Animator animator;
    public bool doortrue;
    player player;
    bool uPressed; // a U press, read in Update and seen by one physics step's triggers
    bool uQueued;

    // Use this for initialization
    void Start () {
        player = GameObject.Find("player").GetComponent<player>();
    }
	
	// Update is called once per frame
	void Update () {
        uQueued |= Input.GetKeyDown(KeyCode.U);
		if(thislevel==panel.nowlevel)
        {
            animator.SetInteger("change", 1);
        }
        if(thislevel!=panel.nowlevel)
        {
            animator.SetInteger("change", 0);
        }
        // Reading back the value just written means doortrue ends up true exactly when the car is
        // at this floor.
        if(animator.GetInteger("change") == 1)
        {
            doortrue = true;
        }else if(animator.GetInteger("change") == 0)
        {
            doortrue = false;
        }
	}
    void FixedUpdate()
    {
        uPressed = uQueued;
        uQueued = false;
    }
    private void OnTriggerStay(Collider other)
    {
        if(other.tag=="Player")
        {
            if (uPressed||player.U_B)
            {
                elebig.level = thislevel;
                panel.inputbutton = true;
                player.U_B = false;
            }
        }
    }
}
