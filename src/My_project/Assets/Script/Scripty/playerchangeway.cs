/*
 * Moves the player between linked points (stairs, doors, toilets, buildings, the elevator and
 * keycard rooms) when it stands in a named trigger and presses W or the touch Up button. Each link
 * is keyed on the other collider's name and usually plays a stairs or door clip at the old
 * position. It then moves the player to the matching GameObject's position and clears player.W_B
 * so one tap acts once. Update latches W key-downs into wQueued, and FixedUpdate hands them to
 * wPressed for one physics step; the elevator, keycard and blocked-toilet checks use that value
 * instead of GetKey. Start restores the entry point saved in PlayerPrefs under "way", and key1 and
 * key2 recompute the lock flags every frame.
 */
using UnityEngine;

public class playerchangeway : MonoBehaviour
{
    Playeritemeffect pla;
    /// <summary>
    /// True only while pla.HasCrowbar is set and an object named crowbar exists.
    /// </summary>
    public bool lockdoor2 = true;
    public somethingactive some;
    public somethingactive some2;
    public elevatorbuttonsmall elevatorButtons;
    /// <summary>
    /// Recomputed by key1 in every Update, so the assignments to false in OnTriggerStay last only
    /// until the next frame. While it is true, door1out plays the door clip without moving the
    /// player.
    /// </summary>
    public bool lockdoor;
    public AudioClip acstairs;
    public AudioClip acdoor;
    public AudioClip peng;
    public GameObject doorside1;
    public GameObject doorout1;
    public GameObject doorside2;
    public GameObject doorout2;
    public GameObject doorside3;
    public GameObject doorout3;
    public GameObject doorside4;
    public GameObject doorout4;
    public GameObject outsideway1;
    public GameObject outsideway2;
    public GameObject toilet1out;
    public GameObject toilet1side;
    public GameObject toilet2out;
    public GameObject toilet2side;
    public GameObject buideout1;
    public GameObject buideside1;
    public GameObject buideout2;
    public GameObject buideside2;
    public GameObject buideout3;
    public GameObject buideside3;
    /// <summary>
    /// Entry point 1 to 3 read from PlayerPrefs. Any other value, including 0 for a missing key,
    /// leaves the player where the scene placed it.
    /// </summary>
    public int way;
    public nowlevel floorLevel1;
    public GameObject elevator;
    public nowlevel floorLevel2;
    public nowlevel floorLevel3;
    public nowlevel floorLevel4;
    public nowlevel basementLevel;
    /// <summary>
    /// Found by the name "player" in Start; OnTriggerStay reads and clears its touch flags through
    /// this reference.
    /// </summary>
    player player;
    bool wPressed; // a W press, read in Update and seen by one physics step's triggers
    /// <summary>
    /// Collects key-downs from every Update since the last physics step. Example: W goes down in
    /// frame 1 and frames 2 and 3 render before the next step; that step's triggers still see
    /// wPressed true, once.
    /// </summary>
    bool wQueued;

    // Start is called before the first frame update
    void Start()
    {
        // Playeritemeffect on the same object; key1, key2 and the keycard doors read its flags.
        pla = GetComponent<Playeritemeffect>();
        way = PlayerPrefs.GetInt("way");
        startway();
        player = GameObject.Find("player").GetComponent<player>();
    }

    // Update is called once per frame
    void Update()
    {
        // OR keeps a press until FixedUpdate consumes it.
        wQueued |= Input.GetKeyDown(KeyCode.W);
        key1();
        key2();
    }
    void FixedUpdate()
    {
        // If two physics steps run in one frame, the second sees false, so a press acts on at most
        // one step.
        wPressed = wQueued;
        wQueued = false;
    }
    private void OnTriggerStay(Collider other)
    {
        // U deactivates door3out and plays peng. GameObject.Find skips inactive objects, so after
        // this the later toilet1out check takes the branch that lets the player through.
        if (other.name == "toilet1out" && GameObject.Find("door3out"))
        {
            if (Input.GetKey(KeyCode.U)||player.U_B)
            {
                AudioSource.PlayClipAtPoint(peng,transform.position);
                GameObject.Find("door3out").SetActive(false);
            }
        }





        if (other.name== "stairsside1")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                    player.W_B = false;
                AudioSource.PlayClipAtPoint(acstairs,transform.position);
                transform.position = doorout1.transform.position;
            }
        }
        if (other.name=="stairsout1")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                lockdoor = false;
                AudioSource.PlayClipAtPoint(acstairs,transform.position);
                transform.position = doorside1.transform.position;
            }
        }
        // A locked door1out only plays the door clip and the player stays put.
        if (other.name=="door1out"&&lockdoor)
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
            }
        }
        else if(other.name=="door1out")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor,transform.position);
                transform.position = doorside2.transform.position;
            }
        }
        if (other.name=="door1side")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor,transform.position);
                transform.position = doorout2.transform.position;
            }
        }
        // While door3out exists, W here only plays the door clip; it reads wPressed so each press
        // plays the clip once.
        if (other.name == "toilet1out"&& GameObject.Find("door3out"))
        {
            if (wPressed||player.W_B)
            {
                player.W_B= false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
            }
        }
        else if(other.name=="toilet1out"&&!GameObject.Find("door3out"))
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                    player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
                transform.position = toilet1side.transform.position;
            }
        }
        // Leaving through toilet1side also turns some.itactive off.
        if (other.name=="toilet1side")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                some.itactive = false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
                transform.position = toilet1out.transform.position;
            }
        }
        if (other.name== "stairsside2")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acstairs,transform.position);
                transform.position = doorout3.transform.position;
            }
        }
        if (other.name=="stairsout2")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                lockdoor = false;
                AudioSource.PlayClipAtPoint(acstairs,transform.position);
                transform.position = doorside3.transform.position;
            }
        }
        if (other.name=="door2out")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
                transform.position = doorside4.transform.position;
            }
        }
        if (other.name=="door2side")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor,transform.position);
                transform.position = doorout4.transform.position;
            }
        }
        // The outside ways teleport silently, with no clip.
        if (other.name=="outsideway1")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                transform.position = outsideway2.transform.position;
            }
        }
        if (other.name=="outsideway2")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B= false;
                transform.position = outsideway1.transform.position;
            }
        }
        if (other.name=="toilet2out")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
                transform.position = toilet2side.transform.position;
            }
        }
        // Leaving toilet2 also turns some2.itactive off.
        if (other.name=="toilet2side")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                some2.itactive = false;
                lockdoor = false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
                transform.position = toilet2out.transform.position;
            }
        }
        if (other.name == "buideout1")
        {
            if (Input.GetKey(KeyCode.W) || player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acstairs, transform.position);
                transform.position = buideside1.transform.position;
            }
        }
        if (other.name == "buideside1")
        {
            if (Input.GetKey(KeyCode.W) || player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acstairs, transform.position);
                transform.position = buideout1.transform.position;
            }
        }
        if (other.name == "buideout2")
        {
            if (Input.GetKey(KeyCode.W) || player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acstairs, transform.position);
                transform.position = buideside2.transform.position;
            }
        }
        if (other.name== "buideside2")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acstairs,transform.position);
                transform.position = buideout2.transform.position;
            }
        }
        if (other.name == "buideout3")
        {
            if (Input.GetKey(KeyCode.W) || player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acstairs, transform.position);
                transform.position = buideside3.transform.position;
            }
        }
        if (other.name == "buideside3")
        {
            if (Input.GetKey(KeyCode.W) || player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acstairs, transform.position);
                transform.position = buideout3.transform.position;
            }
        }
        // Example: doortrue with level 2 and floor2Light moves the player to floor2WayLight. A
        // level outside 0 to 4, or one whose light is off, leaves the player inside. W_B is still
        // cleared whenever the door is open.
        if (other.name == "elevatordoor")
        {
            if (wPressed || player.W_B)
            {
                if (elevatorButtons.doortrue)
                {
                    if (elevatorButtons.level == 0 && elevatorButtons.basementLight)
                    {
                        transform.position = elevatorButtons.basementWayLight.transform.position;
                    }
                    else if (elevatorButtons.level == 1 && elevatorButtons.floor1Light)
                    {
                        transform.position = elevatorButtons.floor1WayLight.transform.position;
                    }
                    else if (elevatorButtons.level == 2 && elevatorButtons.floor2Light)
                    {
                        transform.position = elevatorButtons.floor2WayLight.transform.position;
                    }
                    else if (elevatorButtons.level == 3 && elevatorButtons.floor3Light)
                    {
                        transform.position = elevatorButtons.floor3WayLight.transform.position;
                    }
                    else if (elevatorButtons.level == 4 && elevatorButtons.floor4Light)
                    {
                        transform.position = elevatorButtons.floor4WayLight.transform.position;
                    }
                    player.W_B = false;
                }
            }
        }
        // Floor doors 1 to 3 ignore input until their nowlevel reports doortrue, and each leads to
        // the elevator's position.
        if (other.name == "eledoor1" && floorLevel1.doortrue)
        {
            if (wPressed || player.W_B)
            {
                player.W_B = false;
                transform.position = elevator.transform.position;
            }
        }
        if (other.name == "eledoor2" && floorLevel2.doortrue)
        {
            if (wPressed || player.W_B)
            {
                player.W_B = false;
                transform.position = elevator.transform.position;
            }
        }
        if (other.name == "eledoor3" && floorLevel3.doortrue)
        {
            if (wPressed || player.W_B)
            {
                player.W_B = false;
                transform.position = elevator.transform.position;
            }
        }
        // eledoor4 clears W_B only when its door is open, while eledoor0 clears it on any press.
        if (other.name == "eledoor4")
        {
            if (wPressed || player.W_B)
            { if (floorLevel4.doortrue)
                {
                player.W_B = false;
                transform.position = elevator.transform.position;
                }
            }
        }
        if (other.name == "eledoor0")
        {
            if (wPressed || player.W_B)
            {
                player.W_B = false;
                if (basementLevel.doortrue)
                {
                    transform.position = elevator.transform.position;
                }
            }
        }
        // Without pla.card101 the clip still plays but the player stays.
        if (other.name=="door101")
        {
            if (wPressed||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
                if (pla.card101)
                {
                    // gatehousedoor is found by name on each use, so it must be active in the
                    // scene.
                    transform.position = GameObject.Find("gatehousedoor").transform.position;
                }
            }
        }
        // The way back from the gatehouse needs no card.
        if (other.name=="gatehousedoor")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
                transform.position = GameObject.Find("door101").transform.position;
            }
        }
        // Room 302 needs card302 in both directions.
        if (other.name == "room302out")
        {
            if (wPressed||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
                if (pla.card302)
                { transform.position = GameObject.Find("room302side").transform.position; }
            }
        }
        if (other.name == "room302side")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
                if (pla.card302)
                { transform.position = GameObject.Find("room302out").transform.position; }
            }
        }
        // Room 201 checks card101 in both directions.
        if (other.name=="room201out")
        {
            if (wPressed||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
                if (pla.card101)
                { transform.position = GameObject.Find("room201side").transform.position; }
            }
        }
        if (other.name=="room201side")
        {
            if (Input.GetKey(KeyCode.W)||player.W_B)
            {
                player.W_B = false;
                AudioSource.PlayClipAtPoint(acdoor, transform.position);
                if (pla.card101)
                { transform.position = GameObject.Find("room201out").transform.position; }
            }
        }
        // point2 and point3 react to U or the Use button, not to W.
        if (other.name=="point2")
        {
            if (Input.GetKey(KeyCode.U)||player.U_B)
            {
                player.U_B = false;
                transform.position = GameObject.Find("way2").transform.position;
            }
        }
        if (other.name=="point3")
        {
            if (Input.GetKey(KeyCode.U)||player.U_B)
            {
                player.U_B = false;
                transform.position = GameObject.Find("way3").transform.position;
            }
        }
    }
        /// <summary>
        /// Example: holding key one before enemy1(Clone) spawns keeps lockdoor false until the
        /// clone exists.
        /// </summary>
        void key1()
    {
        if (pla.HasKeyOne&&GameObject.Find("enemy1(Clone)")!=null)
        {
            lockdoor = true;
        }
        else
        {
            lockdoor = false;
        }
    }
    void key2()
    {
        if (pla.HasCrowbar&&GameObject.Find("crowbar")!=null)
        {
            lockdoor2 = true;
        }
        else
        {
            lockdoor2 = false;
        }
    }
        /// <summary>
        /// Looks up way1, way2 or way3 by name, so the chosen point must be active when Start runs.
        /// </summary>
        void startway()
    {
        if (way == 1)
        {
            transform.position = GameObject.Find("way1").transform.position;
        }
        else if (way == 2)
        {
            transform.position = GameObject.Find("way2").transform.position;
        }
        else if (way == 3)
        {
            transform.position = GameObject.Find("way3").transform.position;
        }
    }
}
