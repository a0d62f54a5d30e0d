/*
 * Pushes this rigidbody with a constant force each physics step, to the right or the left as the
 * right flag says, and destroys the object when it enters the trigger named finish.
 */
using UnityEngine;

public class ForceMover : MonoBehaviour {

    public float speed;
    public bool right;

    Rigidbody rig;

    // Use this for initialization
    void Start ()
    {
        rig = GetComponent<Rigidbody>();
    }
	
	// FixedUpdate is called once per physics step
	void FixedUpdate () {
		if(right)
        {
            rig.AddForce(Vector3.right * speed);
        }else if(!right)
        {
            rig.AddForce(Vector3.left * speed);
        }
	}
    private void OnTriggerEnter(Collider other)
    {
        if(other.name=="finish")
        {
            Destroy(this.gameObject);
        }
    }
}
