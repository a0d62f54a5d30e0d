using UnityEngine;

public class elevatorbuttonsmall : MonoBehaviour {

    public bool doortrue=true;
    public nowlevel basementFloor;
    public nowlevel floor1;
    public nowlevel floor2;
    public nowlevel floor3;
    public nowlevel floor4;
    public Animator animator;
    public GameObject bigbutton;
    public bool bigbuttontrue;
    public player player;
    public bool b1true = true;
    public bool a1true = true;
    public bool a2true = true;
    public bool a3true = true;
    public bool a4true = true;
    
    public GameObject basementLight;
    public GameObject floor1Light;
    public GameObject floor2Light;
    public GameObject floor3Light;
    public GameObject floor4Light;
    public elevatotbigbutton bigButtonController;
    public int level;
    /// <summary>
    /// The floor the car is at now; nowlevel scripts read it to decide their door state.
    /// </summary>
    public int nowlevel;
    public float time;
    /// <summary>
    /// True from the moment a trip is requested until arrival; it gates the lights, the timer and
    /// the travel animation.
    /// </summary>
    public bool inputbutton;
    public GameObject basementWayLight;
    public GameObject floor1WayLight;
    public GameObject floor2WayLight;
    public GameObject floor3WayLight;
    public GameObject floor4WayLight;

    public GameObject basementCallButton;
    public GameObject floor1CallButton;
    public GameObject floor2CallButton;
    public GameObject floor3CallButton;
    public GameObject floor4CallButton;
    public deskdrawer handle;
    bool uPressed; // U and I presses, read in Update and seen by one physics step's triggers
    bool iPressed;
    bool uQueued;
    bool iQueued;
    

    // Use this for initialization
    void Start () {
       
        bigbutton.SetActive(false);
        basementLight.SetActive(false);
        floor1Light.SetActive(false);
        floor2Light.SetActive(false);
        floor3Light.SetActive(false);
        floor4Light.SetActive(false);
        animator.SetInteger("change", 1);
        basementCallButton.SetActive(false);
        floor1CallButton.SetActive(false);
        floor2CallButton.SetActive(false);
        floor3CallButton.SetActive(false);
        floor4CallButton.SetActive(false);
        

    }
	
	// Update is called once per frame
	void Update ()
    {
        // Presses from every frame since the last physics step are ORed together, so a press in a
        // frame with no FixedUpdate is not lost.
        uQueued |= Input.GetKeyDown(KeyCode.U);
        iQueued |= Input.GetKeyDown(KeyCode.I);
        // All trip handling waits on handle.button; while it is false, time does not advance and
        // lights and doors stay as they are.
        if (handle.button == true)
        {
            buttonlight();
            golevel();
            if (inputbutton == true)
            {
                time += Time.deltaTime;
            }
        }

    }
    void FixedUpdate()
    {
        // Copying and then clearing means each press is seen by the trigger callbacks of exactly
        // one physics step, which run after FixedUpdate.
        uPressed = uQueued;
        iPressed = iQueued;
        uQueued = false;
        iQueued = false;
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            // Opens the selector only when it is closed and no trip is pending. Otherwise any U
            // commits: with the selector closed, U opens it, and U again sets inputbutton and
            // closes it. During a trip, U lands in the second branch and only sets inputbutton
            // again.
            if (uPressed && bigbuttontrue == false && inputbutton == false||player.U_B&& bigbuttontrue == false && inputbutton == false)
            {
                player.U_B = false;
                 bigbuttontrue = true;
            } else if (uPressed||player.U_B)
            {
                player.U_B = false;
                inputbutton = true;
                 bigbuttontrue = false;
            }
            else if (iPressed && bigbuttontrue == true || player.I_B&& bigbuttontrue == true)
            {
                player.I_B = false;
                 bigbuttontrue = false;
            }
            if (bigbuttontrue == true)
            {
                player.control = false;
                bigbutton.SetActive(true);
            }
            else if (bigbuttontrue == false&&GameObject.Find("room3anemi")==null)
            {
                player.control = true;
                bigbutton.SetActive(false);
            }

        }

    }
    void buttonlight()
    {
        // This runs every frame of a pending trip, so level follows the big panel's current value
        // until arrival. A value outside 0 to 4 leaves level and the lights unchanged.
        if (bigButtonController.level == 0 && inputbutton == true)
        {
            level = 0;
            basementLight.SetActive(true);
            floor1Light.SetActive(false);
            floor2Light.SetActive(false);
            floor3Light.SetActive(false);
            floor4Light.SetActive(false);
        }
        else if (bigButtonController.level == 1 && inputbutton == true)
        {
            level = 1;
            basementLight.SetActive(false);
            floor1Light.SetActive(true);
            floor2Light.SetActive(false);
            floor3Light.SetActive(false);
            floor4Light.SetActive(false);
        }
        else if (bigButtonController.level == 2 && inputbutton == true)
        {
            level = 2;
            basementLight.SetActive(false);
            floor1Light.SetActive(false);
            floor2Light.SetActive(true);
            floor3Light.SetActive(false);
            floor4Light.SetActive(false);
        }
        else if (bigButtonController.level == 3 && inputbutton == true)
        {
            level = 3;
            basementLight.SetActive(false);
            floor1Light.SetActive(false);
            floor2Light.SetActive(false);
            floor3Light.SetActive(true);
            floor4Light.SetActive(false);
        }
        else if (bigButtonController.level == 4 && inputbutton == true)
        {
            level = 4;
            basementLight.SetActive(false);
            floor1Light.SetActive(false);
            floor2Light.SetActive(false);
            floor3Light.SetActive(false);
            floor4Light.SetActive(true);
        }
        // With no trip pending, every indicator is off.
        if (inputbutton == false)
        {
            basementLight.SetActive(false);
            floor1Light.SetActive(false);
            floor2Light.SetActive(false);
            floor3Light.SetActive(false);
            floor4Light.SetActive(false);
        }
    }
    public void golevel()
    {
        // The travel time in seconds equals the number of floors crossed. For example, from
        // nowlevel 0 to level 3 it is 3, so arrival comes once time exceeds 3 seconds.
        int travelTime = Mathf.Abs(this.nowlevel - level);
       if (inputbutton == true)
        {
            // Change is 0 while travelling and goes back to 1 on arrival, matching the value Start
            // sets. The call buttons show only during the trip.
            animator.SetInteger("change", 0);
            basementCallButton.SetActive(true);
            floor1CallButton.SetActive(true);
            floor2CallButton.SetActive(true);
            floor3CallButton.SetActive(true);
            floor4CallButton.SetActive(true);
            doortrue = false;
            if (time >travelTime)//時間到放下開門+離開範圍
            {
                animator.SetInteger("change", 1);
                basementCallButton.SetActive(false);
                floor1CallButton.SetActive(false);
                floor2CallButton.SetActive(false);
                floor3CallButton.SetActive(false);
                floor4CallButton.SetActive(false);
                // Updating nowlevel is what makes the destination floor's nowlevel script switch
                // its door on. Resetting time readies the timer for the next trip.
                this.nowlevel = level;
                inputbutton = false;
                time = 0;
                doortrue = true;
            }
        }
    }
}
