using UnityEngine;

public class someinstantiate : MonoBehaviour {
    public bool onetime;
    public bool ispress;
    public bool pressU;
    public bool pressI;
    public GameObject some;
    bool uPressed; // U and I presses, read in Update and seen by one physics step's triggers
    bool iPressed;
    bool uQueued;
    bool iQueued;
    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Key-downs are OR-ed in, so a press in a frame with no physics step is kept until the
        // next step.
        uQueued |= Input.GetKeyDown(KeyCode.U);
        iQueued |= Input.GetKeyDown(KeyCode.I);
    }

    void FixedUpdate() {
        uPressed = uQueued;
        iPressed = iQueued;
        uQueued = false;
        iQueued = false;
    }
    /// <summary>
    /// Without ispress, this spawns on every physics step for any collider staying inside, not only
    /// the player.
    /// </summary>
    private void OnTriggerStay(Collider other) {
        if (!ispress) {
            Instantiate(some, transform.position, Quaternion.identity);
        };
        if (ispress) {
            if (pressI) {
                if (iPressed) {
                    Instantiate(some, transform.position, Quaternion.identity);
                }
            }
            if (pressU) {
                if (uPressed) {
                    Instantiate(some, transform.position, Quaternion.identity);
                }
            }
        };
        // Removes itself after the first stay callback, even if nothing spawned.
        if (onetime) {
            Destroy(this.gameObject);
        };
    }
}
