/*
 * A toggle switch: while the player is in its trigger, one U press or player.U_B flips button and
 * plays openvoid, and Update shows deskon or deskoff to match. Playeritemeffect and enemypoint
 * also read or clear button.
 */
using UnityEngine;

public class deskdrawer : MonoBehaviour {

	player player;

	public AudioClip openvoid;
	public GameObject deskon;
	public GameObject deskoff;

	public bool button;
	bool uPressed; // a U press, read in Update and seen by one physics step's triggers
	/// <summary>
	/// Collects GetKeyDown(U) across rendered frames until FixedUpdate hands it to uPressed for one
	/// physics step.
	/// </summary>
	bool uQueued;

	// Use this for initialization
	void Start () {

		player = GameObject.Find("player").GetComponent<player>();
	
		deskoff.SetActive(true);
		deskon.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

		uQueued |= Input.GetKeyDown(KeyCode.U);
		deskbutton();
	}
	void FixedUpdate () {
		uPressed = uQueued;
		uQueued = false;
	}
	void OnTriggerStay(Collider other) {
		if (other.tag == "Player"){
			if (uPressed || player.U_B){
				AudioSource.PlayClipAtPoint(openvoid , transform.position);
				button = !button;
				player.U_B = false;
				// Clearing uPressed keeps one press to one flip when several trigger callbacks run
				// in the same step.
				uPressed = false;
			}
		}
	}

	/// <summary>
	/// Same toggle as OnTriggerStay for the entering contact, sharing the same cleared press flags.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player"){
						if (uPressed || player.U_B){
								AudioSource.PlayClipAtPoint(openvoid , transform.position);
								button = !button;
				player.U_B = false;
				uPressed = false;
						}
				}
		}
	/// <summary>
	/// Called every Update, so a button changed by another script shows within a frame.
	/// </summary>
	void deskbutton(){

		if (button){
			deskoff.SetActive(false);
			deskon.SetActive(true);
		}
		if(!button){
			deskoff.SetActive(true);
			deskon.SetActive(false);
		}
	}
}
