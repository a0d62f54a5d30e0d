/*
 * Shows a room's sprites only while the player is inside its trigger. Trigger callbacks for
 * colliders tagged Player set roomtrue, and each frame Roomtrue turns that flag into opaque or
 * fully transparent white on this sprite and on every child renderer's sprite. Start hides the
 * sprite so the room starts invisible.
 */
using UnityEngine;

public class sence : MonoBehaviour {
    private SpriteRenderer m_SpriteRender;
    public bool roomtrue;
    // Start is called before the first frame update
    void Start() {
        m_SpriteRender = GetComponent<SpriteRenderer>();
        m_SpriteRender.gameObject.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0);
    }

    // Update is called once per frame
    void Update() {
        Roomtrue();
    }
    private void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "Player") {
            roomtrue = true;
        }
    }
    private void OnTriggerExit(Collider other) {
        if (other.gameObject.tag == "Player") {
            roomtrue = false;
        }
    }
    private void OnTriggerStay(Collider other) {
        if (other.gameObject.tag == "Player") {
            // This runs again on every physics step the player stays inside, so the flag holds for
            // as long as the player is in the room.
            roomtrue = true;
        }
    }
    private void Roomtrue() {
        if (roomtrue) {
            // Passing true includes inactive children, and the array also holds this object's own
            // renderer.
            Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
            foreach (var renderer in renderers) {
                renderer.gameObject.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 1f);
            }
            m_SpriteRender.gameObject.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 1f);
        }
        if (!roomtrue) {
            Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
            foreach (var renderer in renderers) {
                renderer.gameObject.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0);
            }
            m_SpriteRender.gameObject.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0);
        }
    }
}
