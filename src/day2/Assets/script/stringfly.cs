using UnityEngine;

public class stringfly : MonoBehaviour {
    public GameObject point;
    public float speed;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // localPosition moves toward point's world position at speed units per second. Escape
        // quits a built player; the editor ignores it.
        transform.localPosition = Vector3.MoveTowards(transform.localPosition, point.transform.position, speed*Time.deltaTime);
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
	}


}
