/*
 * Moves a car along its right axis every frame under the carpoint object, reversing on triggers
 * named xiaxing or shangxing and destroying itself on a Finish-tagged trigger.
 */
using UnityEngine;

public class MovingCar : MonoBehaviour {
	private Rigidbody rig;
	public float speed;
	public bool right = true;

	private GameObject fitherthing;

	// Use this for initialization
	void Start () {
		rig = GetComponent<Rigidbody>();
		fitherthing = GameObject.Find("carpoint");
		// Every spawned car is parented under carpoint; Start throws if no active object named
		// carpoint exists.
		transform.parent = fitherthing.transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (right){
			transform.Translate(transform.right*speed);
		}else if (!right){
			transform.Translate(transform.right*-speed);
		}
	}
	
	void OnTriggerEnter(Collider other){
		if (other.name == "xiaxing"){
			right = true;
		}
		if (other.name == "shangxing"){
			right = false;
		}
		if (other.tag == "Finish"){
			Destroy(gameObject);
		}
		
	}
}
