/*
 * Shows inventory icons. Each icon starts hidden and is switched on once its flag is true, mostly
 * from Playeritemeffect. This script never hides an icon again, so it stays shown even if its flag
 * later turns false.
 */
using UnityEngine;

public class itembox : MonoBehaviour {

    public Playeritemeffect player;
    public fuzhoupick player2;
    public GameObject disc;
    public GameObject crowbar;
    public GameObject leling;
    public GameObject key1Object;
    public GameObject card302;
    public GameObject cardgate;
    public GameObject oilObject;
    public GameObject carkey;

    // Use this for initialization
    void Start()
    {
        key1Object.SetActive(false);
        crowbar.SetActive(false);
        disc.SetActive(false);
        this.leling.SetActive(false);
        card302.SetActive(false);
        cardgate.SetActive(false);
        carkey.SetActive(false);
        oilObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        checkitem();
    }
    void checkitem()
    {
        if(player.HasKeyOne==true)
        {
            key1Object.SetActive(true);
        }
        if(player.HasCrowbar==true)
        {
            crowbar.SetActive(true);
        }
        if(player.disc==true)
        {
            disc.SetActive(true);
        }
        // The leling icon follows fuzhoupick's fuzhoutrue rather than a Playeritemeffect flag.
        if(player2.fuzhoutrue==true)
        {
            leling.SetActive(true);
        }
        if(player.card302)
        {
            card302.SetActive(true);
        }
        // The card101 flag drives the cardgate icon.
        if(player.card101)
        {
            cardgate.SetActive(true);
        }
        if(player.HasOil)
        {
            oilObject.SetActive(true);
        }
        if(player.carkey)
        {
            carkey.SetActive(true);
        }

    }
}
