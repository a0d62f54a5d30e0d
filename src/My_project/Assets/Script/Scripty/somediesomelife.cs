/*
 * While the object named diename exists, its position is recorded each frame. On the first frame
 * it is gone, a copy of somelife is spawned there. Once an object named lifename exists, time
 * counts up, and after more than 2 s that object is destroyed. Holding F8 clears all PlayerPrefs.
 */
using UnityEngine;

public class somediesomelife : MonoBehaviour
{
    public string diename;
    public string lifename;
    public GameObject somelife;
    public Vector3 somedie;
    public bool ready;
    public bool ready2;
    public float time;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.F8))
        {
            PlayerPrefs.DeleteAll();
        }
        if (GameObject.Find(diename)!=null)
        {
            ready = true;
            somedie = GameObject.Find(diename).transform.position;
        }
        else if (GameObject.Find(diename)==null&&ready)
        {
            ready2 = true;
            ready = false;
            // ready is cleared so only one copy spawns per disappearance.
            Instantiate(somelife,somedie,Quaternion.identity);
        }
        if (GameObject.Find(lifename)!=null)
        {
            time += Time.deltaTime;
            if (time>2&&ready2)
            {
                ready2 = false;
                time = 0;
                DestroyImmediate(GameObject.Find(lifename),true);
            }
        }
    }
}
