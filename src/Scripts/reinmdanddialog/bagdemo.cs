/*
 * Opens and closes a scrolling row of items with P and pages through it with A and D. Opening
 * moves every descendant of Items into new slots under Line, 400 units apart on x. Closing moves
 * them back under Items and removes the slots. Scrolling shifts all slots together, and shownItem
 * counts which slot is in view, from 1 to lastItem.
 */
using UnityEngine;

public class bagdemo : MonoBehaviour {

    public bool Active;
    public GameObject Line;
    public GameObject Items;
    
    int lastItem = 0;

    int shownItem = 1;
    // Use this for initialization
    void Start () {
        Active = false;
        Items.SetActive(false);
        Line.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
    {
        BagAnime();
	}
    void BagAnime()
    {
        // Index 0 of this array is Items itself, so the loops below start at 1; inactive children
        // are included.
        Transform[] itemParts = Items.GetComponentsInChildren<Transform>(true);
        if (Input.GetKeyDown(KeyCode.P))
        {
            Active = !Active;
            if (Active)
            {
                Line.SetActive(true);
                for (int i = 1; i < itemParts.Length; i++)
                {
                    print(itemParts[i].name);

                    GameObject slot = new GameObject("Blog_" + i);
                    slot.transform.parent = Line.transform;
                    // Slot i sits (i - 1) * 400 to the right of Line, so slot 1 lands on Line's
                    // own position.
                    slot.transform.position = Line.transform.position + new Vector3((i - 1) * 400, 0, 0);
                    itemParts[i].transform.parent = slot.transform;
                    itemParts[i].transform.position = slot.transform.position;
                    
                }

            }
            else
            {
                Line.SetActive(false);
                foreach (Transform slot in Line.transform)
                {                 
                    foreach (Transform item in slot)
                    {
                        item.transform.parent = Items.transform;
                        Destroy(slot.gameObject);
                    }
                }
                shownItem = 1;
            }
            // Taken from the array read before the toggle; for example, three items give an array
            // of length 4 and a lastItem of 3.
            lastItem = itemParts.Length - 1;
        }
        if (Active)
        {
            if (Input.GetKeyDown(KeyCode.A))
            {
                if (shownItem > 1)
                {                   
                    shownItem--;
                    foreach (Transform slot in Line.transform)
                    {
                        slot.transform.position = slot.position + new Vector3(400, 0, 0);                             
                    }

                }
            }
            else if (Input.GetKeyDown(KeyCode.D))
            {
                // With lastItem 3, two D presses move the row 800 units left and bring slot 3 onto
                // Line; a third press is ignored.
                if (shownItem < lastItem)
                {
                    shownItem++;
                    foreach (Transform slot in Line.transform)
                    {
                        slot.transform.position = slot.position - new Vector3(400, 0, 0);
                    }
                }
            }            
        }
    }
}
