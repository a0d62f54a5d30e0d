/*
 * Switches thething on or off when the player presses U or has U_B set while standing in this
 * trigger, or when another collider enters it. FixedUpdate hands the U press and last step's
 * occupancy to OnTriggerStay. Update then mirrors itactive onto thething and, with autoclose set,
 * switches it off after autoclosetime seconds.
 */
using UnityEngine;

public class somethingactive : MonoBehaviour {
    public bool othertrigger;
    public GameObject thething;
    public bool loop;
    public bool itactive;
    /// <summary>
    /// Cleared by the first toggle when loop is false, which stops any later toggle.
    /// </summary>
    private bool ready = true;
    public bool work = true;
    public bool autoclose;
    public float autoclosetime;
    private float time;
    private player player;
    private bool uPressed; // a U press, read in Update and seen by one physics step's triggers
    private bool uQueued;
    private bool otherWasIn; // something other than the player stayed in the trigger on the last physics step
    private bool otherIsIn;
    // Start is called before the first frame update
    void Start() {
        player = GameObject.Find("player").GetComponent<player>();
    }

    // Update is called once per frame
    void Update() {
        uQueued |= Input.GetKeyDown(KeyCode.U);
        Changeit();
        AutoClose();
    }

    void FixedUpdate() {
        uPressed = uQueued;
        uQueued = false;
        // Keeping last step's occupancy makes other colliders toggle only on arrival, not on every
        // step they stay.
        otherWasIn = otherIsIn;
        otherIsIn = false;
    }

    private void OnTriggerStay(Collider other) {
        if (work && other.tag == "Player") {
            if (uPressed && itactive && loop || player.U_B && itactive && loop) {
                // Clearing U_B makes one raise of the flag give one toggle.
                player.U_B = false;
                itactive = false;
            }
            else if (uPressed && !itactive && loop || player.U_B && !itactive && loop) {
                player.U_B = false;
                itactive = true;
            }
            if (uPressed && itactive && !loop && ready || player.U_B && itactive && !loop && ready) {
                ready = false;
                itactive = false;
            }
            else if (uPressed && !itactive && !loop && ready || player.U_B && !itactive && !loop && ready) {
                ready = false;
                itactive = true;
            }
        }
        // Example: a crate enters an empty trigger, so the first call toggles. Later calls in that
        // step, and later steps, see the trigger occupied and skip until it stays empty for a
        // step.
        if (other.tag != "Player" && othertrigger && !otherWasIn && !otherIsIn) {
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
        if (other.tag != "Player") {
            otherIsIn = true;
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
