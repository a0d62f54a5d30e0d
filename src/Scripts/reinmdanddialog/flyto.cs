/*
 * Moves an object in whichever of the four directions are switched on. With isforce set it gets
 * one push on its Rigidbody at start; otherwise it takes a steady step each physics tick. Opposite
 * flags cancel each other, and two neighbouring flags give a diagonal.
 */
using UnityEngine;

public class flyto : MonoBehaviour {
    public bool isforce;
    public float speed;
    Rigidbody rig;
    public bool MoveUp;
    public bool down;
    public bool left;
    public bool right;

    void Start () {
        rig = GetComponent<Rigidbody>();
        if (isforce)
        {
            if (MoveUp)
            {
                rig.AddForce(Vector3.up * speed);
            }
            if (down)
            {
                rig.AddForce(Vector3.down * speed);
            }
            if (left)
            {
                rig.AddForce(Vector3.left * speed);
            }
            if (right)
            {
                rig.AddForce(Vector3.right * speed);
            }
           

        }
    }
    void FixedUpdate()
    {
        if (!isforce)
        {
            if (MoveUp)
            {
                // Translate moves along the object's local axes. Inside FixedUpdate,
                // Time.deltaTime gives the fixed step, so speed is in units per second.
                transform.Translate(Vector3.up * speed * Time.deltaTime);
            }
            if (down)
            {
                transform.Translate(Vector3.down * speed * Time.deltaTime);
            }
            if (left)
            {
                transform.Translate(Vector3.left * speed * Time.deltaTime);
            }
            if (right)
            {
                transform.Translate(Vector3.right * speed * Time.deltaTime);
            }
        }
    }
}
