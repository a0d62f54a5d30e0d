using UnityEngine;

public class fuzhoupick : MonoBehaviour {

    public remind1 rem;
    GameObject fuzhou1;
    GameObject fuzhou2;
    public bool fuzhoutrue;
    public player player;
    public GameObject fuzhou;
    public GameObject get;
    // Use this for initialization
    void Start()
    {
        fuzhou1 =GameObject.Find("fuzhou1");
        fuzhou2 = GameObject.Find("fuzhou2");
        // Both objects must be active when Start runs, since GameObject.Find only finds active
        // objects. They stay hidden until fuzhoutrue is set.
        fuzhou1.SetActive(false);
        fuzhou2.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        fuzhouactive();
        if (fuzhoutrue)
        {
            if (Input.GetKeyDown(KeyCode.E) || player.I_B)
            {
                player.I_B = false;
                fuzhoutrue = false;
                Instantiate(fuzhou, this.transform.position, Quaternion.identity);
            }
        }
        destroysome();
        
    }
    private void OnTriggerStay(Collider other)
    {
        // Both the scene object and its spawned clone count, by name.
        if ((other.name == "leling" && Input.GetKey(KeyCode.I))||(other.name == "leling(Clone)" && Input.GetKey(KeyCode.I))|| (other.name == "leling" && player.I_B) || (other.name == "leling(Clone)" && player.I_B))
        {
            player.I_B = false;
            rem.itactive = false;
            fuzhoutrue = true;
            Instantiate(get, this.transform.position, Quaternion.identity);
            Destroy(other.gameObject);
        }
    }
    public void fuzhouactive()
    {
        if(fuzhoutrue == true)
        {
            if(player.direction==true)
            {
                fuzhou1.SetActive(true);
                fuzhou2.SetActive(false);
            }else if(player.direction==false)
            {
                fuzhou1.SetActive(false);
                fuzhou2.SetActive(true);
            }
        }else if(fuzhoutrue==false)
        {
            fuzhou1.SetActive(false);
            fuzhou2.SetActive(false);
        }
    }
    void destroysome()
    {
        // While holding, each leling(Clone) in the scene is destroyed, one per frame, since Find
        // returns a single object.
        if(fuzhoutrue && GameObject.Find("leling(Clone)") != null)
        {
            Destroy(GameObject.Find("leling(Clone)"));
        }
    }
}
