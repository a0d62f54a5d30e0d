/*
 * Spawns disc1 at this object's position while a Player-tagged collider stays in its trigger and U
 * is held or player.U_B is set.
 */
using UnityEngine;

public class ItemDropper : MonoBehaviour {

	player player;

	public GameObject disc1;
	public deskdrawer desk;
	public bool onetime = true;

	// Use this for initialization
	void Start () {
	
		player = GameObject.Find("player").GetComponent<player>();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay(Collider other) {
		if (other.tag == "Player" && onetime){
			if (Input.GetKey(KeyCode.U) || player.U_B){
				Instantiate(disc1, transform.position, Quaternion.identity);
				// Clearing onetime makes the drop happen once; later presses spawn nothing.
				onetime = false;
			}
		}
	}
}
