/*
 * Drives the player from both the keyboard and on-screen touch buttons. Each frame FakeButton runs
 * first and turns touches that raycast onto colliders named Left_B, Right_B, Up_B, Use_B, Pick_B
 * or Pack_B into the *_B flags, so Walk sees them in the same frame as key input. Walk moves and
 * flips the player while control is true, and it toggles the item panel with P, which also takes
 * away or gives back control. Clothes forwards one of five flags to the ClothesOne objects
 * according to clothesChoice, and itemui mirrors itemUiactive into the itemUi animator.
 */
using UnityEngine;

public class player : MonoBehaviour
{
    public story story;
    public float speed;
    Animator mana;
    public Animator itemUi;
    public bool itemUiactive;
    public ClothesOne clothesA;
    public ClothesOne clothesB;
    public ClothesOne clothesC;
    public ClothesOne clothesD;
    public ClothesOne clothesE;
    bool cone;
    bool ctwo;
    bool cthree;
    bool cfour;
    bool cfive;
    /// <summary>
    /// 0 clears all five outfits and 1 to 5 select clothesA to clothesE; any other value keeps the
    /// previous flags.
    /// </summary>
    public int clothesChoice;
    public GameObject bedout;
    public GameObject bedside;
    public Camera Camera1;
    bool rightm;
    /// <summary>
    /// Seconds left before Up, Use, Pick or Pack can fire again from touch. FakeButton sets it to
    /// 0.4 and Update counts it down.
    /// </summary>
    public float timeb;
    public bool A_B;
    public bool D_B;
    public bool W_B;
    public bool U_B;
    public bool I_B;
    public bool P_B;
    // Start is called before the first frame update
    void Start()
    {
        mana = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // FakeButton must run before Walk so that touches made this frame drive movement this
        // frame.
        FakeButton();
        Walk();
        Clothes();
        itemui();
        // The countdown clamps to exactly 0 because FakeButton tests for equality. Example: 0.01
        // minus a 0.016 frame gives -0.006, and the next frame sets it to 0.
        if (timeb>0)
        {
            timeb -= Time.deltaTime;
        }
        else
        {
            timeb = 0;
        }
    }
    void Walk()
    {
        if (control)
        {

            if (Input.GetKey(KeyCode.A) || A_B)
            {
                if (mana)
                {
                    mana.SetInteger("walk", 1);
                }
                transform.Translate(Vector3.left * Time.deltaTime * speed);
                // Moving left flips when direction is true and moving right flips when it is
                // false, so direction true is the right-moving facing.
                if (direction)
                {
                    Flip();
                }

            }
            else if (Input.GetKeyUp(KeyCode.A) || !A_B)
            {
                if (mana)
                {
                    mana.SetInteger("walk", 0);
                }
            }

            if (Input.GetKey(KeyCode.D) || D_B)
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
            else if (Input.GetKeyUp(KeyCode.D) || D_B)
            {
                if (mana)
                {
                    mana.SetInteger("walk", 0);
                }
            }
        }
        // Sits outside the control block so the panel can still be closed while control is off.
        // Each press, or a P_B from touch, opens the panel when closed and closes it when open,
        // and clears P_B so one tap acts once.
        if (Input.GetKeyDown(KeyCode.P)&&!itemUiactive||P_B&&!itemUiactive)
        {
            P_B = false;
            itemUiactive = true;
            control = false;
        }
        else if (Input.GetKeyDown(KeyCode.P)&&itemUiactive||P_B&&itemUiactive)
        {
            P_B = false;
            itemUiactive = false;
            control = true;
        }
    }
    public bool direction = true;
    void Flip()
    {
        direction = !direction;
        Vector3 q = transform.localScale;
        q.x *= -1;
        transform.localScale = q;
    }
    /// <summary>
    /// Inside bedcollider1, U or the Use button turns the player, moves it to bedside, destroys the
    /// spawned music1 clone and sets story.storynumb to 1. Inside bedcollider11, the same input
    /// moves the player to bedout and destroys the music2 clone.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.name== "bedcollider1")
        {
            if (Input.GetKey(KeyCode.U)||U_B)
            {
                Flip();
                transform.position = bedside.transform.position;
                Destroy(GameObject.Find("music1(Clone)"));
                story.storynumb = 1;
                U_B = false; 
            }
        }
        if (other.name== "bedcollider11")
        {
                if (Input.GetKey(KeyCode.U)||U_B)
                {
                Flip();
                transform.position = bedout.transform.position;
                    Destroy(GameObject.Find("music2(Clone)"));
                U_B = false;
                }
        }
    }
    /// <summary>
    /// ChooseClothes receives the flags before they are updated from clothesChoice, so a new choice
    /// reaches the ClothesOne objects one frame later.
    /// </summary>
    void Clothes()
    {
        clothesA.ChooseClothes(cone);
        clothesB.ChooseClothes(ctwo);
        clothesC.ChooseClothes(cthree);
        clothesD.ChooseClothes(cfour);
        clothesE.ChooseClothes(cfive);
        if (clothesChoice==0)
        {
            cone = false;
            ctwo = false;
            cthree = false;
            cfour = false;
            cfive = false;
        }
        if (clothesChoice == 1)
        {
            cone = true;
            ctwo = false;
            cthree = false;
            cfour = false;
            cfive = false;
        }
        if (clothesChoice == 2)
        {
            cone = false;
            ctwo =true;
            cthree = false;
            cfour = false;
            cfive = false;
        }
        if (clothesChoice == 3)
        {
            cone = false;
            ctwo = false;
            cthree =true;
            cfour = false;
            cfive = false;
        }
        if (clothesChoice == 4)
        {
            cone = false;
            ctwo = false;
            cthree = false;
            cfour = true;
            cfive = false;
        }
        if (clothesChoice == 5)
        {
            cone = false;
            ctwo = false;
            cthree = false;
            cfour = false;
            cfive = true;
        }
    }
    /// <summary>
    /// Writes the "open" bool every frame, not only when itemUiactive changes.
    /// </summary>
    void itemui()
    {
        if (itemUiactive)
        {
            itemUi.SetBool("open", true);
        }
        else if (!itemUiactive)
        {
            itemUi.SetBool("open",false);
        }
    }
    public void MoveRight()
    {
        rightm = true;
    }
    /// <summary>
    /// At most one touch is handled per frame: touch 0 if it began or moved, otherwise touch 1 if
    /// it did. A raycast from Camera1 that hits nothing clears the held flags and stops the walk
    /// animation. A hit on an unlisted collider leaves the flags as they were. P_B is left for Walk
    /// to clear.
    /// </summary>
    void FakeButton()
    {
        if (Input.touchCount > 0)
        {
            Ray ray;
            RaycastHit hit;
            // A touch held still (Stationary) matches neither branch, so flags set on its earlier
            // Began or Moved frame stay set; this is what keeps Left_B or Right_B walking.
            if (Input.GetTouch(0).phase == TouchPhase.Began ||
                Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                ray = Camera1.ScreenPointToRay(Input.GetTouch(0).position);
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.name == "Left_B")
                    {
                        A_B = true;
                    }
                    if (hit.collider.name == "Right_B")
                    {
                        D_B = true;
                    }
                    // Example: a tap on Up_B at t=0 sets W_B and arms 0.4 s, so Up_B, Use_B,
                    // Pick_B and Pack_B touches are all ignored until timeb is back to 0.
                    if (hit.collider.name == "Up_B" && timeb == 0)
                    {
                        W_B = true;
                        timeb = 0.4f;
                    }
                    if (hit.collider.name == "Use_B" && timeb == 0)
                    {
                        U_B = true;
                        timeb = 0.4f;
                    }
                    if (hit.collider.name == "Pick_B" && timeb == 0)
                    {
                        I_B = true;
                        timeb = 0.4f;
                    }
                    if (hit.collider.name == "Pack_B" && timeb == 0)
                    {
                        P_B = true;
                        timeb = 0.4f;
                    }
                }
                else
                {
                    U_B = false;
                    W_B = false;
                    I_B = false;
                    A_B = false;
                    D_B = false;
                    
                    if (mana)
                    {
                        mana.SetInteger("walk", 0);
                    }
                }
            }
            else if (Input.touchCount > 1 &&
                (Input.GetTouch(1).phase == TouchPhase.Began ||
                Input.GetTouch(1).phase == TouchPhase.Moved))
            {

                ray = Camera1.ScreenPointToRay(Input.GetTouch(1).position);
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.name == "Left_B")
                    {
                        A_B = true;
                    }
                    if (hit.collider.name == "Right_B")
                    {
                        D_B = true;
                    }
                    if (hit.collider.name == "Up_B" && timeb == 0)
                    {
                        W_B = true;
                        timeb = 0.4f;
                    }
                    if (hit.collider.name == "Use_B" && timeb == 0)
                    {
                        U_B = true;
                        timeb = 0.4f;
                    }
                    if (hit.collider.name == "Pick_B" && timeb == 0)
                    {
                        I_B = true;
                        timeb = 0.4f;
                    }
                    if (hit.collider.name == "Pack_B" && timeb == 0)
                    {
                        P_B = true;
                        timeb = 0.4f;
                    }
                }
                else
                {
                    U_B = false;
                    W_B = false;
                    I_B = false;
                    A_B = false;
                    D_B = false;

                    if (mana)
                    {
                        mana.SetInteger("walk", 0);
                    }
                }
            }
        }
        else
        {
            // With no touches at all, every held flag and the walk animation reset.
            U_B = false;
            W_B = false;
            I_B = false;
            A_B = false;
            D_B = false;
            if (mana)
            {
                mana.SetInteger("walk", 0);
            }

        }
        
    }
    /// <summary>
    /// Gate for Walk's movement; Walk's P handling switches it together with itemUiactive.
    /// </summary>
    public bool control = true;
}
