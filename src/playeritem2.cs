using UnityEngine;

public class playeritem2 : MonoBehaviour {
    public remind itemHint;
    public player2 player;
    Animator an;
    public GameObject AudioButtonON;
    public GameObject AudioButtonOFF;

    public GameObject righflashlight;
    public GameObject leftflashlight;

    public GameObject elecligrig;
    public GameObject elecliglef;
    public GameObject elecligrigopen;
    public GameObject elecliglefopen;
    public bool dark;
    public bool eleclight;
    public bool flashlight;
    public bool celltrue;
    public bool havecell;
    public int cellnumb;
    public float time;
    // Use this for initialization
    void Start () {
        AudioButtonOFF.SetActive(false);
        AudioButtonON.SetActive(false);
        an = GetComponent<Animator>();          
        elecligrig.SetActive(false);
        elecliglef.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {        
        Eleclight();
        Flashlight();
        Darklight();
        Cell();
    }
    
    void Eleclight()
    {
        // When dark, shows elecliglef while player.direction is true and elecligrig otherwise. The
        // open variant on the facing side is hidden while the light is on and shown while it is
        // off; the other side's open object is left as it was.
        if (dark)
        {
            if (player.direction)
            {
                elecligrig.SetActive(false);
                elecliglef.SetActive(true);
            }
            else if (!player.direction)
            {
                elecliglef.SetActive(false);
                elecligrig.SetActive(true);
            }
            if (eleclight)
            {
                an.SetBool("takewalk", true);
                if (player.direction)
                {
                    elecliglefopen.SetActive(false);                 
                }
                else if (!player.direction)
                {
                    elecligrigopen.SetActive(false);                   
                }
            }
            else
            {
                an.SetBool("takewalk", false);
                if (player.direction)
                {
                    elecliglefopen.SetActive(true);                   
                }
                else if (!player.direction)
                {
                    elecligrigopen.SetActive(true);                  
                }
            }
        }
        else
        {
            elecligrig.SetActive(false);
            elecliglef.SetActive(false);
        }
    }
    void Flashlight()
    {
        if (flashlight)
        {
            if (player.direction)
            {
                righflashlight.SetActive(true);
                leftflashlight.SetActive(false);
            }
            else if (!player.direction)
            {
                righflashlight.SetActive(false);
                leftflashlight.SetActive(true);
            }

            // celltrue is needed to switch the light on but not to switch it off. AudioButtonON
            // and AudioButtonOFF show which way it was last switched.
            if (!eleclight && Input.GetKeyDown(KeyCode.O)
                && celltrue)
            {
                player.speed = 3.5f;
                AudioButtonON.SetActive(true);
                AudioButtonOFF.SetActive(false);
                eleclight = true;
            }
            else if (eleclight && Input.GetKeyDown(KeyCode.O))
            {
                player.speed = 4.5f;
                AudioButtonOFF.SetActive(true);
                AudioButtonON.SetActive(false);
                eleclight = false;
            }
        }
        else if (!flashlight)
        {
            righflashlight.SetActive(false);
            leftflashlight.SetActive(false);
        }
    }
    void Darklight()
    {
        if (Input.GetKeyDown(KeyCode.F9) && !dark)
        {
            dark = true;
            flashlight = true;
        }
        else if (Input.GetKeyDown(KeyCode.F9) && dark)
        {
            dark = false;
        }
    }
    void Cell()
    {
        if(cellnumb>0)
        {
            havecell = true;
        }
        else
        {
            havecell = false;
            cellnumb = 0;
        }
        // Holding R loads a cell each frame, but cellnumb drops to 0 on the first one and havecell
        // turns false the next frame, so one press loads one cell and resets the time to 20
        // seconds.
        if(havecell && Input.GetKey(KeyCode.R))
        {
            cellnumb--;
            celltrue = true;
            time = 20;
        }
        if(celltrue&&eleclight)
        {
            time -= Time.deltaTime;
        }
        // Also true before any cell is loaded, because time starts at 0, so the light is held off
        // until then. After a load, 20 seconds of lit time bring speed back to 4.5 and switch the
        // light off.
        if(time<=0)
        {
            player.speed = 4.5f;
            time = 0;
            eleclight = false;
            celltrue = false;
        }
    }

    void OnTriggerStay(Collider other)
    {
        if(other.name == "cell"||other.name=="cell(Clone)")
        {
            if(Input.GetKey(KeyCode.I))
            {
                itemHint.itactive = false;
                // Sets the count rather than adding to it, so the player holds at most one cell in
                // reserve.
                cellnumb = 1;
                Destroy(other.gameObject);
            }
        }
    }
    void OnDestroy()
    {
        if(gameObject.tag == "item")
        {
            itemHint.itactive = false;
        }
    }
}
