/*
 * Moves the character left and right with A and D, plays its walk animation and mirrors it to face
 * the way it moves. It also toggles an item panel with P and picks one of five outfits from
 * ClothesIndex. Each frame runs movement, then outfits, then the panel, so a P toggle set in Walk
 * reaches the panel animator in the same frame. Other scripts, such as the story triggers, switch
 * movement off and back on through the public control flag. The panel toggle still works while
 * control is off.
 */
using UnityEngine;

public class player2 : MonoBehaviour {
    public float speed;
    Animator mana;
    public Animator itemUi;
    public bool itemUiactive;

    /// <summary>
    /// True after moving right with D and false after moving left with A. Flip keeps it in step
    /// with the sign of localScale.x, and other scripts read it to place lights and hints on the
    /// facing side.
    /// </summary>
    public bool direction = true;
    void Start () {
        mana = GetComponent<Animator>();
    }
    public bool control = true;

    // Update is called once per frame
    void Update () {       
        Walk();
        Clothes();
        itemui();
	}
    void Walk()
    {
        if (control)
        {
            if (Input.GetKey(KeyCode.A))
            {
                // Skips the walk animation when this object has no Animator, so movement still
                // works without one.
                if (mana)
                {
                    mana.SetInteger("walk", 1);
                }
                transform.Translate(Vector3.left * Time.deltaTime * speed);

                if (direction)
                {
                    Flip();
                }
            }
            else if (Input.GetKeyUp(KeyCode.A))
            {
                if (mana)
                {
                    mana.SetInteger("walk", 0);
                }              
            }
            if (Input.GetKey(KeyCode.D))
            {
                if (mana)
                {
                    mana.SetInteger("walk", 1);
                }

                transform.Translate(Vector3.right * Time.deltaTime * speed);         

                if (!direction)
                {
                    Flip();                
                }
            }
            else if (Input.GetKeyUp(KeyCode.D))
            {
                if (mana)
                {
                    mana.SetInteger("walk", 0);
                }
            }
        }
        if(Input.GetKeyDown(KeyCode.P)&&(!itemUiactive))
        {
            itemUiactive = true;
        }
        else if(Input.GetKeyDown(KeyCode.P) && (itemUiactive))
        {
            itemUiactive = false;
        }
    }
    public void Flip()
    {
        // Mirrors the sprite by negating the x scale, so calling Flip twice restores the original
        // facing.
        direction = !direction;
        Vector3 scale = transform.localScale;
        scale.x = scale.x * -1;      
        transform.localScale = scale;
    }
    void OnTriggerStay(Collider other)
    {

    }
    public ClothesOne ClothesOne;
    public ClothesOne ClothesTwo;
    public ClothesOne ClothesThree;
    public ClothesOne ClothesFour;
    public ClothesOne ClothesFive;
    bool cone;
    bool ctwo;
    bool cthree;
    bool cfour;
    bool cfive;

    public int ClothesIndex;
    void Clothes()
    {
        // The outfits receive the flags from the previous frame, because the flags are only
        // updated below, so a new ClothesIndex reaches them one frame later. An index outside 0 to
        // 5 leaves the last flags in place; for example, ClothesIndex 3 ends with only cthree
        // true.
        ClothesOne.ChooseClothes(cone);
        ClothesTwo.ChooseClothes(ctwo);
        ClothesThree.ChooseClothes(cthree);
        ClothesFour.ChooseClothes(cfour);
        ClothesFive.ChooseClothes(cfive);
        if(ClothesIndex == 0)
        {
            cone = false;
            ctwo = false;
            cthree = false;
            cfour = false;
            cfive = false;
        }
        if(ClothesIndex == 1)
        {
            cone = true;
            ctwo = false;
            cthree = false;
            cfour = false;
            cfive = false;
        }
        if(ClothesIndex==2)
        {
            cone = false;
            ctwo = true;
            cthree = false;
            cfour = false;
            cfive = false;
        }
        if (ClothesIndex == 3)
        {
            cone = false;
            ctwo = false;
            cthree = true;
            cfour = false;
            cfive = false;
        }
        if (ClothesIndex == 4)
        {
            cone = false;
            ctwo = false;
            cthree = false;
            cfour = true;
            cfive = false;
        }
        if (ClothesIndex == 5)
        {
            cone = false;
            ctwo = false;
            cthree = false;
            cfour = false;
            cfive = true;
        }
    }
    void itemui()
    {
        if (itemUiactive)
        {            
            itemUi.SetBool("open",true);           
        }
        else if (!itemUiactive)
        {
            itemUi.SetBool("open", false);
        }
    }

}
