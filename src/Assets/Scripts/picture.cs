using UnityEngine;

public class picture : MonoBehaviour {

	public GameObject PictureObject;
	public bool youcansee;
	player player;
	void Start () {
	
		player = GameObject.Find("player").GetComponent<player>();
		PictureObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
		if (youcansee){
			PictureObject.SetActive(true);
		}
		if(!youcansee){
			PictureObject.SetActive(false);
		}
	}

	void OnTriggerStay(Collider other) {
		if (other.tag == "Player"){
			if (Input.GetKeyDown(KeyCode.U) && !youcansee || player.U_B && !youcansee){
				youcansee = true;
				player.U_B = false;
			}else if (Input.GetKeyDown(KeyCode.U) && youcansee || player.U_B && youcansee){
				youcansee = false;
				player.U_B = false;
			}
		}
	}
	void OnTriggerExit(Collider other) {
		if (other.tag == "Player"){
				youcansee = false;
		}
	
	}
}
