using UnityEngine;

public class picture : MonoBehaviour {

	public GameObject PictureObject;
	public bool youcansee;
	player player;
	bool uPressed; // a U press, read in Update and seen by one physics step's triggers
	bool uQueued;
	void Start () {
	
		player = GameObject.Find("player").GetComponent<player>();
		PictureObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
		uQueued |= Input.GetKeyDown(KeyCode.U);
		// Visibility is reapplied from youcansee every frame.
		if (youcansee){
			PictureObject.SetActive(true);
		}
		if(!youcansee){
			PictureObject.SetActive(false);
		}
	}
	void FixedUpdate () {
		uPressed = uQueued;
		uQueued = false;
	}

	void OnTriggerStay(Collider other) {
		if (other.tag == "Player"){
			// A queued U press or U_B flips youcansee, and either one is consumed.
			if (uPressed && !youcansee || player.U_B && !youcansee){
				youcansee = true;
				player.U_B = false;
			}else if (uPressed && youcansee || player.U_B && youcansee){
				youcansee = false;
				player.U_B = false;
			}
		}
	}
	/// <summary>
	/// Leaving the trigger always hides the picture.
	/// </summary>
	void OnTriggerExit(Collider other) {
		if (other.tag == "Player"){
				youcansee = false;
		}
	
	}
}
