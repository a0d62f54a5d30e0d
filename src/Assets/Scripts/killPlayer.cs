using UnityEngine;

public class killPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any Player-tagged collider entering loads the "end" scene.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player"){
			Application.LoadLevel("end");
		}
	}
}
