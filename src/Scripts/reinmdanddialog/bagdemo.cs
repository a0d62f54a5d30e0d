using UnityEngine;

public class bagdemo : MonoBehaviour {

    public bool Active;
    public GameObject Line;
    public GameObject Items;
    
    int k = 0;

    int u = 1;
    // Use this for initialization
    void Start () {
        Active = false;
        Items.SetActive(false);
        Line.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
    {
        BagAnime();
	}
    void BagAnime()
    {
        Transform[] y = Items.GetComponentsInChildren<Transform>(true);
        if (Input.GetKeyDown(KeyCode.P))
        {
            Active = !Active;
            if (Active)
            {
                Line.SetActive(true);
                for (int i = 1; i < y.Length; i++)
                {
                    print(y[i].name);

                    GameObject goi = new GameObject("Blog_" + i);
                    goi.transform.parent = Line.transform;
                    goi.transform.position = Line.transform.position + new Vector3((i - 1) * 400, 0, 0);
                    y[i].transform.parent = goi.transform;
                    y[i].transform.position = goi.transform.position;
                    
                }

            }
            else
            {
                Line.SetActive(false);
                foreach (Transform x in Line.transform)
                {                 
                    foreach (Transform u in x)
                    {
                        u.transform.parent = Items.transform;
                        Destroy(x.gameObject);
                    }
                }
                u = 1;
            }
            k = y.Length - 1;
        }
        if (Active)
        {
            if (Input.GetKeyDown(KeyCode.A))
            {
                if (u > 1)
                {                   
                    u--;
                    foreach (Transform x in Line.transform)
                    {
                        x.transform.position = x.position + new Vector3(400, 0, 0);                             
                    }

                }
            }
            else if (Input.GetKeyDown(KeyCode.D))
            {
                if (u < k)
                {
                    u++;
                    foreach (Transform x in Line.transform)
                    {
                        x.transform.position = x.position - new Vector3(400, 0, 0);
                    }
                }
            }            
        }
    }
}
