using UnityEngine;

/// <summary>
/// Glides a camera toward the long or short lens position, chosen by the length flag, at up to 30
/// units per second each frame. Flipping the flag makes the camera slide to the other position
/// instead of jumping.
/// </summary>
public class movecamera : MonoBehaviour {
    public GameObject Camera;
    public GameObject shortlens;
    public GameObject longlens;
    public bool length;
    public float speed;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Cameralens();
	}
    void OnTriggerEnter(Collider other)
    {
        

    }
    void Cameralens()
    {
        if(length)
        {
            Camera.transform.position = Vector3.MoveTowards(Camera.transform.position, longlens.transform.position, Time.deltaTime * 30);
        }
        else if(!length)
        {
            Camera.transform.position = Vector3.MoveTowards(Camera.transform.position, shortlens.transform.position, Time.deltaTime * 30);
        }
    }
}
