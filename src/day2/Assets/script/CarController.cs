/*
 * Lets the player board and drive a car. Once Playeritemeffect reports both carkey and HasOil, a
 * Player inside this trigger who presses S, or sends W_B while the driver is hidden, takes player
 * control away, hides the player and shows carman. After that, U or U_B starts the car, and it
 * then moves right every frame. Touching the object named gamefinish loads the finish scene.
 */
using UnityEngine;

public class CarController : MonoBehaviour {

    public GameObject carman;
    public player player;
    public Playeritemeffect playeritem;
    public bool move;
    public float speed;
    Rigidbody rig;

	// Use this for initialization
	void Start ()
    {
        rig = GetComponent<Rigidbody>();
        carman.SetActive(false);
        move = false;
	}
	
	// Update is called once per frame
	void Update ()
    {
        Movecar();
        condition();
    }
    private void OnTriggerStay(Collider other)
    {
        if (playeritem.carkey && playeritem.HasOil)
        {
            if (other.tag == "Player")
            {
                if (Input.GetKey(KeyCode.S)|| (!carman.activeSelf&&player.W_B))
                {
                    player.W_B = false;
                    player.control = false;
                    // Squeezing the x scale to almost zero hides the player without deactivating
                    // its object.
                    player.transform.localScale = new Vector3(0.000001f, 1, 1);
                    carman.SetActive(true);
                }
            }
        }
        if (other.name == "gamefinish")
        {
            Application.LoadLevel("gamefinish");
        }
    }
    void condition()
    {
        if (carman.activeSelf==true && playeritem.HasOil)
        {
            if (Input.GetKeyDown(KeyCode.U)||(player.U_B))
            {
                move = true;
            }
        }
    }
    void Movecar()
    {
        if (move == true)
        {
            transform.Translate(Vector3.right * speed * Time.deltaTime);
        }
    }
}
