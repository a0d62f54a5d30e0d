/*
 * Sets the walk animator parameter once, destroys itself within five seconds when its name field
 * is explain, and optionally quits when the first touch ray hits a collider named 0.e. As a
 * trigger it plays PickupSound and destroys itself when the player holding key one presses U or
 * sets U_B.
 */
using UnityEngine;

public class ceshi : MonoBehaviour {

	public Playeritemeffect player;

	public int walk = 1;
	public Animator playeraniame;
	/// <summary>
	/// This string hides the inherited name, so the explain check reads the value set here, not the
	/// GameObject's name.
	/// </summary>
	public string name;

	public AudioClip PickupSound;

	player playerb;

	public bool TouchQuitEnabled;

	public Camera Camera1;

	void Start () {
		playeraniame.SetInteger("walk", walk);
		playerb = GameObject.Find("player").GetComponent<player>();
	}
	
	// Update is called once per frame
	void Update () {
		if (name == "explain"){
			Destroy(gameObject, 5);
		}
		if (TouchQuitEnabled){
						if (Input.touchCount > 0 && (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Moved)) {  
				
								Ray ray = Camera1.ScreenPointToRay (Input.GetTouch (0).position);   //从摄像机发出到触摸点的射线  
			
				
								RaycastHit hitInfo;  //摄像机发出射线后碰触到物体将物体信息反馈给射线信息 
			
				
								if (Physics.Raycast (ray, out hitInfo)) {   //对象射线设为射线信息，如果射线触摸到物体
				
										if (hitInfo.collider.name == "0.e"){
												Application.Quit();
			               }
								}
						}
				}
	}

	void OnTriggerStay(Collider other) {
		if (other.tag == "Player"){

			// && binds tighter than ||, so this is HasKeyOne and (U held or U_B).
			if (player.HasKeyOne && Input.GetKey(KeyCode.U) || player.HasKeyOne && playerb.U_B){

			AudioSource.PlayClipAtPoint(PickupSound , transform.position);
			Destroy(gameObject);
			// Destroy takes effect at the end of the frame, so U_B is still cleared after it.
			playerb.U_B = false;
				}
			}

	}
}
