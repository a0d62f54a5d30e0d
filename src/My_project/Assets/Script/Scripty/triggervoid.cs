using UnityEngine;

public class triggervoid : MonoBehaviour
{
    public GameObject somevoid;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Any entering collider spawns another copy of somevoid. Repeated entries spawn repeated
    /// copies.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other)
        {
            Instantiate(somevoid, transform.position, Quaternion.identity);
        }
    }
}
