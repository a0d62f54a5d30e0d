using UnityEngine;

public class enemydeath : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// This removes any enemy-tagged object entering this trigger.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (other.tag == "enemy"){
			Destroy(other.gameObject);
		}
	}
}
