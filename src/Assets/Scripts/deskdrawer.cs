using UnityEngine;

public class deskdrawer : MonoBehaviour {

	player player;

	public AudioClip openvoid;
	public GameObject deskon;
	public GameObject deskoff;

	public bool button;

	// Use this for initialization
	void Start () {

		player = GameObject.Find("player").GetComponent<player>();
	
		deskoff.SetActive(true);
		deskon.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

		deskbutton();
	}
	void OnTriggerStay(Collider other) {
		if (other.tag == "Player"){
			if (Input.GetKeyDown(KeyCode.U) || player.U_B){
				AudioSource.PlayClipAtPoint(openvoid , transform.position);
				button = !button;
				player.U_B = false;
			}
		}
	}

	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player"){
						if (Input.GetKeyDown(KeyCode.U) || player.U_B){
								AudioSource.PlayClipAtPoint(openvoid , transform.position);
								button = !button;
				player.U_B = false;
						}
				}
		}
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
