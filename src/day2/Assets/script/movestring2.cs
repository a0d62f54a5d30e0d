using UnityEngine;

public class movestring2 : MonoBehaviour {

    public float speed;
    
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // speed is distance per frame, since the step isn't multiplied by deltaTime. Entering
        // "finish" sets it to 0.
        transform.Translate(Vector3.down * speed);
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.name=="finish")
        {
            speed = 0;
        }
    }
}
