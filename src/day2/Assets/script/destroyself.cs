using UnityEngine;

public class destroyself : MonoBehaviour {

    public float lifetime;
	// Use this for initialization
	void Start () {
        // The object is removed lifetime seconds after it starts. Zero removes it at the end of
        // this frame.
        Destroy(this.gameObject, lifetime);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
