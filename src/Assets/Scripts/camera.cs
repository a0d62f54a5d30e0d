/*
 * Keeps the camera at the offset from the player recorded in Start, reapplied in LateUpdate after
 * the player has moved.
 */
using UnityEngine;

public class camera : MonoBehaviour {

	public GameObject player;

	private Vector3 value;

	private void Start(){
		value = transform.position - player.transform.position;
	}
	// Update is called once per frame
	void Update () {

	}
	void FixedUpdate(){

	}
	void LateUpdate(){
		transform.position = value + player.transform.position;
	}
}
