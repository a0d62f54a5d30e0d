/*
 * When the player enters holding key one, switches musicbox off, removes the music1 clone, spawns
 * enemy at enemygo, and destroys this trigger so it fires once.
 */
using UnityEngine;

public class enemypoint : MonoBehaviour {

	public Playeritemeffect player;
	public GameObject enemy;
	public GameObject enemygo;

	public deskdrawer musicbox;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player" && player.HasKeyOne){
			musicbox.button = false;
			Destroy(GameObject.Find("music1(Clone)"));
			Instantiate(enemy, enemygo.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
