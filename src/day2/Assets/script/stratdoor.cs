/*
 * Toggles a door between its close and open objects and lets the player leave the scene through
 * it. Inside the trigger, a use press swaps the two objects, plays onoffvoid and starts a 0.5
 * second cooldown in Timeb. The press can come from playerother's UsePressed, player.U_B or the U
 * key. While the door is open, an up input leaves: door1 clears PlayerPrefs and loads scene 1, and
 * door2 loads scene 1 keeping them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class stratdoor : MonoBehaviour
{

    public GameObject close;
    public GameObject open;
    public AudioClip onoffvoid;
    playerdead playerd;
    float Timeb;
    player player;
    bool uPressed; // a U press, read in Update and seen by one physics step's triggers
    bool uQueued;


    void Start()
    {
        open.SetActive(false);
        close.SetActive(true);
        // Either player object may be absent. Its reference then stays null, and each use of it is
        // guarded by its own Find check.
        if (GameObject.Find("playerother") != null)
        {
            playerd = GameObject.Find("playerother").GetComponent<playerdead>();
        }
        if (GameObject.Find("player") != null)
        {
            player = GameObject.Find("player").GetComponent<player>();
        }

    }

    // Update is called once per frame
    void Update()
    {
        uQueued |= Input.GetKeyDown(KeyCode.U);
        // Timeb is clamped to exactly 0 because every toggle tests Timeb == 0 with strict
        // equality.
        if (Timeb > 0)
        {
            Timeb -= Time.deltaTime;
        }
        else
        {
            Timeb = 0;
        }

    }
    void FixedUpdate()
    {
        uPressed = uQueued;
        uQueued = false;
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            if (GameObject.Find("playerother") != null && playerd.UsePressed && close.activeSelf == true && Timeb == 0)
            {
                // Setting the cooldown here stops later blocks in the same call from firing. For
                // example, with the door closed and U pressed, block three opens it, and block six
                // sees Timeb at 0.5 and does not close it again.
                Timeb = 0.5f;
                playerd.UsePressed = false;
                close.SetActive(false);
                open.SetActive(true);
                AudioSource.PlayClipAtPoint(onoffvoid, this.transform.position);
            }
            if (GameObject.Find("player") != null && player.U_B && close.activeSelf == true && Timeb == 0)
            {
                Timeb = 0.5f;
                player.U_B = false;
                close.SetActive(false);
                open.SetActive(true);
                AudioSource.PlayClipAtPoint(onoffvoid, this.transform.position);
            }
            // The keyboard press is not cleared here; FixedUpdate replaces uPressed at the next
            // physics step.
            if (uPressed && close.activeSelf == true && Timeb == 0)
            {
                Timeb = 0.5f;
                close.SetActive(false);
                open.SetActive(true);
                AudioSource.PlayClipAtPoint(onoffvoid, this.transform.position);
            }


            if (GameObject.Find("playerother") != null && playerd.UsePressed && close.activeSelf == false && Timeb == 0)
            {
                Timeb = 0.5f;
                playerd.UsePressed = false;
                close.SetActive(true);
                open.SetActive(false);
                AudioSource.PlayClipAtPoint(onoffvoid, this.transform.position);
            }
            if (GameObject.Find("player") != null && player.U_B && close.activeSelf == false && Timeb == 0)
            {
                Timeb = 0.5f;
                player.U_B = false;
                close.SetActive(true);
                open.SetActive(false);
                AudioSource.PlayClipAtPoint(onoffvoid, this.transform.position);
            }
            if (uPressed && close.activeSelf == false && Timeb == 0)
            {
                Timeb = 0.5f;
                close.SetActive(true);
                open.SetActive(false);
                AudioSource.PlayClipAtPoint(onoffvoid, this.transform.position);
            }

        }
        // These exit checks sit outside the Player tag test. They need the door open and Timeb at
        // 0, so an exit right after opening waits 0.5 seconds.
        if (GameObject.Find("playerother") != null && playerd.UpPressed && close.activeSelf == false && Timeb == 0)
        {
            if (open.activeSelf == true && this.name == "door1")
            {
                // DeleteAll erases every saved PlayerPrefs key before loading; door2 loads with
                // them kept.
                PlayerPrefs.DeleteAll();
                SceneManager.LoadScene("1");
            }
            if (open.activeSelf == true && this.name == "door2")
            {
                SceneManager.LoadScene("1");
            }
            // UpPressed is cleared even when the name matches neither door, so the press is used
            // up either way.
            playerd.UpPressed = false;

        }
        if (GameObject.Find("player") != null && player.W_B && close.activeSelf == false && Timeb == 0)
        {
            if (open.activeSelf == true && this.name == "door1")
            {
                PlayerPrefs.DeleteAll();
                SceneManager.LoadScene("1");
            }
            if (open.activeSelf == true && this.name == "door2")
            {
                SceneManager.LoadScene("1");
            }
            player.W_B = false;
        }
		// The held W key checks only that the open object is active, not the cooldown or close.
		if (Input.GetKey(KeyCode.W))
		{
			if (open.activeSelf == true && this.name == "door1")
			{
				PlayerPrefs.DeleteAll();
				SceneManager.LoadScene("1");
			}
			if (open.activeSelf == true && this.name == "door2")
			{
				SceneManager.LoadScene("1");
			}
		}
    }
}
