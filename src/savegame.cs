/*
 * Saves and restores item and story progress through PlayerPrefs. Start reads the stored ints,
 * where a missing key reads as 0, copies each 1 back into flags on the two player scripts, and
 * removes the scene objects for finished events. Update mirrors the flags into the int fields
 * every frame. Entering this trigger as the Player writes them out, so progress is stored only at
 * this checkpoint.
 */
using UnityEngine;

public class savegame:MonoBehaviour {
    public int disc;
    public int positionway;
    public int HasKey1;
    public int crowbar;
    public int fuzhou;
    public int card302;
    public int card101;
    public int carkey;
    public int HasOil;
    public int story;
    public int brokendoor;
    public bool save;

    public Playeritemeffect player;
    public fuzhoupick player2;
    // Use this for initialization
    void Start () {
        // The disc value is kept under the key "disk".
        disc = PlayerPrefs.GetInt("disk");
        HasKey1 = PlayerPrefs.GetInt("key1");
        crowbar = PlayerPrefs.GetInt("crowbar");
        fuzhou = PlayerPrefs.GetInt("fuzhou");
        card302 = PlayerPrefs.GetInt("card302");
        card101 = PlayerPrefs.GetInt("card101");
        carkey = PlayerPrefs.GetInt("carkey");
        HasOil = PlayerPrefs.GetInt("oil");
        // story is only read here; the value saved later depends on whether room3anemi still
        // exists.
        story =  PlayerPrefs.GetInt("story");
        brokendoor = PlayerPrefs.GetInt("brokendoor");
        if (HasKey1 == 1)
        {
            player.HasKeyOne = true;
        }
        if (crowbar == 1)
        {
            player.HasCrowbar = true;
        }
        if (card101 == 1)
        {
            player.card101 = true;
        }
        if(card302 == 1)
        {
            player.card302 = true;
        }
        if(carkey == 1)
        {
            player.carkey = true;
        }
        if (fuzhou == 1)
        {
            player2.fuzhoutrue = true;
        }
        if(HasOil == 1)
        {
            player.HasOil = true;
        }
        if(story==1)
        {
            Destroy(GameObject.Find("room3anemi"));
        }
        if(disc == 1)
        {
            player.disc = true;
        }
        if(brokendoor == 1)
        {
            Destroy(GameObject.Find("door3out"));
        }
    }
	
	// Update is called once per frame
	void Update () {
        // These fields latch: once a flag is true the int stays 1, even if the flag later clears.
        // fuzhou alone can go back to 0.
        if(player.HasKeyOne)
        {
            HasKey1 = 1;
        }
        if(player.HasCrowbar)
        {
            crowbar = 1;
        }
        if(player.card101)
        {
            card101 = 1;
        }
        if(player.card302)
        {
            card302 = 1;
        }
        if(player.carkey)
        {
            carkey = 1;
        }
        if(player2.fuzhoutrue)
        {
            fuzhou = 1;
        }
        else if(!player2.fuzhoutrue)
        {
            fuzhou = 0;
        }
        if(player.HasOil)
        {
            HasOil = 1;
        }
        if(player.disc)
        {
            disc = 1;
        }
        // A missing door3out counts as broken, whether it was removed at start or during play.
        if(GameObject.Find("door3out")==null)
        {
            brokendoor = 1;
        }
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            save = true;
            PlayerPrefs.SetInt("key1", HasKey1);            
            PlayerPrefs.SetInt("crowbar", crowbar);
            PlayerPrefs.SetInt("fuzhou", fuzhou);
            PlayerPrefs.SetInt("card302", card302);
            PlayerPrefs.SetInt("card101", card101);
            PlayerPrefs.SetInt("carkey", carkey);
            PlayerPrefs.SetInt("oil", HasOil);
            PlayerPrefs.SetInt("disk", disc); 
            // Only 1, 2 or 3 are written; any other positionway keeps the stored way.
            if (positionway == 1)
            {
                PlayerPrefs.SetInt("way", 1);
            }
            else if (positionway == 2)
            {
                PlayerPrefs.SetInt("way", 2);
            }
            else if (positionway == 3)
            {
                PlayerPrefs.SetInt("way", 3);
            }
            if(GameObject.Find("room3anemi")==null)
            {
                PlayerPrefs.SetInt("story", 1);
            }
            PlayerPrefs.SetInt("brokendoor", brokendoor);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            save = false;
        }
    }


}
