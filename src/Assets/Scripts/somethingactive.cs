using UnityEngine;

public class somethingactive : MonoBehaviour {
    public bool othertrigger;
    public GameObject thething;
    public bool loop;
    public bool itactive;
    private bool ready = true;
    public bool work = true;
    public bool autoclose;
    public float autoclosetime;
    private float time;
    private player player;
    // Start is called before the first frame update
    void Start() {
        player = GameObject.Find("player").GetComponent<player>();
    }

    // Update is called once per frame
    void Update() {
        Changeit();
        AutoClose();
    }

    private void OnTriggerStay(Collider other) {
        if (work && other.tag == "Player") {
            if (Input.GetKeyDown(KeyCode.U) && itactive && loop || player.U_B && itactive && loop) {
                itactive = false;
            }
            else if (Input.GetKeyDown(KeyCode.U) && !itactive && loop || player.U_B && !itactive && loop) {
                itactive = true;
            }
            if (Input.GetKeyDown(KeyCode.U) && itactive && !loop && ready || player.U_B && itactive && !loop && ready) {
                ready = false;
                itactive = false;
            }
            else if (Input.GetKeyDown(KeyCode.U) && !itactive && !loop && ready || player.U_B && !itactive && !loop && ready) {
                ready = false;
                itactive = true;
            }
        }
        if (other.tag != "Player" && othertrigger) {
            if (itactive && loop) {
                itactive = false;
            }
            else if (!itactive && loop) {
                itactive = true;
            }
            if (itactive && !loop && ready) {
                ready = false;
                itactive = false;
            }
            else if (!itactive && !loop && ready) {
                ready = false;
                itactive = true;
            }
        }
    }
    private void Changeit() {
        if (itactive) {
            thething.SetActive(true);
        }
        else if (!itactive) {
            thething.SetActive(false);
        }
    }
    private void AutoClose() {
        if (autoclose) {
            if (itactive) {
                time += Time.deltaTime;
                if (time > autoclosetime) {
                    itactive = false;
                    time = 0;
                }
            }
        }

    }
}
