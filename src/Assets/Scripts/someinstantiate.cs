using UnityEngine;

public class someinstantiate : MonoBehaviour {
    public bool onetime;
    public bool ispress;
    public bool pressU;
    public bool pressI;
    public GameObject some;
    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }
    private void OnTriggerStay(Collider other) {
        if (!ispress) {
            Instantiate(some, transform.position, Quaternion.identity);
        };
        if (ispress) {
            if (pressI) {
                if (Input.GetKeyDown(KeyCode.I)) {
                    Instantiate(some, transform.position, Quaternion.identity);
                }
            }
            if (pressU) {
                if (Input.GetKeyDown(KeyCode.U)) {
                    Instantiate(some, transform.position, Quaternion.identity);
                }
            }
        };
        if (onetime) {
            Destroy(this.gameObject);
        };
    }
}
