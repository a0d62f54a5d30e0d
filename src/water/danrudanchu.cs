/*
 * Fades a splash picture in and then loads scene 1, or loads it at once on Space, Return, Escape
 * or a touch. The same alpha, sped, is written to this sprite and all child sprites each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class danrudanchu : MonoBehaviour {
    SpriteRenderer bg1;
    public float speed;
    public float sped = 0f;
    // Use this for initialization

    void Start () {
        bg1 = GetComponent<SpriteRenderer>();
        bg1.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);
    }

    // Update is called once per frame
    void Update()
    {
        

        sped += speed * Time.deltaTime;

        // For example, a speed of 0.5 reaches full alpha after 2 seconds and loads the scene after
        // 4.
        if (sped > 2)
        {
            SceneManager.LoadScene(1);
        }

        if (Input.GetKey(KeyCode.Space) || Input.GetKey(KeyCode.Return)
            || Input.GetKey(KeyCode.Escape) || Input.touchCount > 0)
        {
            SceneManager.LoadScene(1);
        }

        Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
        foreach (Renderer renderer in renderers)
        {
            renderer.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, sped);
        }
        bg1.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, sped);
    }
}
