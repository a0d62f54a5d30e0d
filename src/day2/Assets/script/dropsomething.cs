/*
 * Spawns the item prefab once, at this object's position, when buttom's active state flips away
 * from the one Start gave it. Start shows buttom if itactive is true and hides it otherwise.
 */
using UnityEngine;

public class dropsomething : MonoBehaviour {

    public GameObject buttom;
    public bool itactive = true;
    public bool onetime = true;
    public GameObject item;
    int one = 1;
    player player;

    // Use this for initialization
    void Start () {
		if(itactive == true)
        {
            buttom.SetActive(true);
        }else if(itactive == false)
        {
            buttom.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
		if(itactive == true)
        {
            if(onetime == true&&one==1&&buttom.activeSelf==false)
            {
                Instantiate(this.item, this.transform.position, Quaternion.identity);
                // Dropping one to 0 blocks every later spawn, so the item appears at most once.
                one--;
            }
        }else if(itactive==false&&onetime==true&&one==1&&buttom.activeSelf==true)
        {
            Instantiate(this.item, this.transform.position, Quaternion.identity);
            one--;
        }
    }
}
