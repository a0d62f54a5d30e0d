/*
 * Plays a car arrival scene, with background music starting silent. With ready set, it starts on
 * camera1 with player control off. When the object named CARa reaches this trigger, the car stops,
 * a black screen shows, the engine is muted and a timer starts. After totime seconds the main
 * camera returns, control comes back and music rises to 0.06.
 */
using UnityEngine;

public class story2o1 : MonoBehaviour {
    public bool ready;
    public player2 player;   
    public GameObject black;
    public flyto CarFlyer;
    public AudioSource CarEngineAudio;
    public bool timetrue;
    public float totime;
    public float time;
    public GameObject camera0;
    public GameObject camera1;

    public AudioSource BackgroundAudio;
	// Use this for initialization
	void Start () {
        BackgroundAudio.volume = 0;
        if (ready)
        {
            camera1.SetActive(true);
            camera0.SetActive(false);
            player.control = false;
        }      
        else
        {
            camera1.SetActive(false);
            camera0.SetActive(true);
        }        
	}
	
	// Update is called once per frame
	void Update () {
		if(timetrue)
        {
            time += Time.deltaTime;
        }
        if(time>totime)
        {
            camera0.SetActive(true);
            camera1.SetActive(false);
            player.control = true;
            BackgroundAudio.volume = .06f;
            timetrue = false;
            time = 0;
        }
	}
    void OnTriggerEnter(Collider other)
    {
        if(other.name == "CARa")
        {
            // Zero speed only halts flyto's per-step movement; a push given at start in force mode
            // is not undone.
            CarFlyer.speed = 0;
            black.SetActive(true);
            CarEngineAudio.mute=true;
            timetrue = true;
        }
    }
}
