/*
 * Moves this enemy sideways once a collider whose tag equals the `name` field stays in its
 * trigger. OnTriggerStay picks the direction from where the object named "player" lies on the x
 * axis, and moveit keeps translating that way every frame. `move` stays true once set in this
 * class. The same contact turns the sprite to face the other collider and, when haveanemi is set,
 * sets the animator integer "change" to 1.
 */
using UnityEngine;

public class enemy : MonoBehaviour
{
    public float speed;
    public Vector3 targetPosition;
    /// <summary>
    /// This field hides Component.name, so it holds only the tag to react to and does not change
    /// gameObject.name.
    /// </summary>
    public string name;
    Animator an;
    bool move;
    /// <summary>
    /// 1 moves right and 2 moves left; any other value leaves the enemy still even while move is
    /// true.
    /// </summary>
    public int move2;
    public bool haveanemi;
    public bool havevoid;
    public GameObject walkvoid;
    public elevatorbuttonsmall ele;
    public bool fliptrue;
    /// <summary>
    /// flip() toggles this together with the sign of localScale.x, so the two always change as a
    /// pair.
    /// </summary>
    public bool right = true;
    bool once = true;
    // Start is called before the first frame update
    void Start()
    {
        an = GetComponent<Animator>();
        // Hidden at start so it only appears through moveit while moving.
        walkvoid.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        moveit();
    }
    public void flip()
    {
        right = !right;
        Vector3 q = transform.localScale;
        q.x *= -1;
        transform.localScale = q;
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.tag == name)
        {
            // Example: enemy at x=3 and player at x=5 gives -2, so move2 becomes 1 and the enemy
            // heads right; equal x sets nothing.
            if (transform.position.x - GameObject.Find("player").transform.position.x < 0)
            {
                move = true;
                move2 = 1;
            }
            else if (transform.position.x - GameObject.Find("player").transform.position.x > 0)
            {
                move = true;
                move2 = 2;
            }
        }






        if (other.tag == name)
        {
            
            if(haveanemi)
            {
                an.SetInteger("change", 1);
            }
            // A positive difference means the other collider is on the left, so a right-facing
            // enemy flips.
            if (transform.position.x - other.transform.position.x > 0 && right)
            {
                flip();
            }
            else if (transform.position.x - other.transform.position.x < 0 && !right)
            {
                flip();
            }
        }
        else if (gameObject.name == null)
        {
            if(haveanemi)
            {
                an.SetInteger("change", 0);
            }
        }
    }
    private void OnTriggerExit(Collider other)
    {
        
    }

        void moveit()
    {
        if (move)
        {
            // Checked on every moving frame, so walkvoid follows ele.nowlevel; ele must be
            // assigned once move is true.
            if (havevoid&&ele.nowlevel==4)
            {
                walkvoid.SetActive(true);
            }
            else
            {
                walkvoid.SetActive(false);
            }
            if (move2 == 1)
            {

                transform.Translate(Vector3.right * speed * Time.deltaTime);
            }
            else if (move2 == 2)
            {

                transform.Translate(Vector3.left * speed * Time.deltaTime);
            }
        }
    }
}
