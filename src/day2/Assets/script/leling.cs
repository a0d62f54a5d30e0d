using UnityEngine;

public class leling : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter(Collider other)
    {
        // Touching anything tagged "enemy" removes both that object and this one.
        if(other.tag=="enemy")
        {
            Destroy(other.gameObject);
            Destroy(this.gameObject);
        }
    }

}
