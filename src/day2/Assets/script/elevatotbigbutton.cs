/*
 * Holds the floor chosen on the big elevator selector, from 0 to 4. W or the player's W_B flag
 * steps it up, S steps it down, and only the matching indicator light is shown.
 * elevatorbuttonsmall reads level as its destination, and nowlevel writes it when a floor's call
 * button is used.
 */
using UnityEngine;

public class elevatotbigbutton : MonoBehaviour {
    public int level;
    
    
    public GameObject basementLight;
    public GameObject floor1Light;
    public GameObject floor2Light;
    public GameObject floor3Light;
    public GameObject floor4Light;
    player player;

    // Use this for initialization
    void Start () {
        player = GameObject.Find("player").GetComponent<player>();
        basementLight.SetActive(false);
        floor1Light.SetActive(false);
        floor2Light.SetActive(false);
        floor3Light.SetActive(false);
        floor4Light.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
        // Wrapping runs before the key check, so stepping past an end leaves 5 or -1 for one
        // frame, during which LevelChoose lights nothing. For example, at 4 a W press gives 5 with
        // no light; the next Update wraps it to 0 and lights the basement.
        if(level>4)
        {
            level = 0;
        }
        if (level < 0)
        {
            level = 4;
        }
        if (Input.GetKeyDown(KeyCode.W)||player.W_B==true)
        {
            level++;
            // Clearing W_B makes one on-screen press count as a single step.
            player.W_B = false;
        }else if (Input.GetKeyDown(KeyCode.S))
        {
            // Only the keyboard steps down; no player flag is checked here.
            level--;
        }
     LevelChoose();
    }
    void LevelChoose()
    {

        if (level == 0)
        {
            basementLight.SetActive(true);
            floor1Light.SetActive(false);
            floor2Light.SetActive(false);
            floor3Light.SetActive(false);
            floor4Light.SetActive(false);
        } else if (level == 1)
        {
            basementLight.SetActive(false);
            floor1Light.SetActive(true);
            floor2Light.SetActive(false);
            floor3Light.SetActive(false);
            floor4Light.SetActive(false);
        }
        else if (level == 2)
        {
            basementLight.SetActive(false);
            floor1Light.SetActive(false);
            floor2Light.SetActive(true);
            floor3Light.SetActive(false);
            floor4Light.SetActive(false);
        }
        else if (level == 3)
        {
            basementLight.SetActive(false);
            floor1Light.SetActive(false);
            floor2Light.SetActive(false);
            floor3Light.SetActive(true);
            floor4Light.SetActive(false);
        }
        else if (level == 4)
        {
            basementLight.SetActive(false);
            floor1Light.SetActive(false);
            floor2Light.SetActive(false);
            floor3Light.SetActive(false);
            floor4Light.SetActive(true);
        }
    }
}
