/*
 * Destroys this object when a collider tagged Player enters its trigger, but only when itemnumb is
 * 1.
 */
using UnityEngine;

public class CollectibleItem : MonoBehaviour {

	public int itemnumb;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void items(){
		if (itemnumb == 1){

		}
	}
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player" && itemnumb == 1){
			Destroy(gameObject);
		}
	}
}
