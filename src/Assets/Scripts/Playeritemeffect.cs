using UnityEngine;

public class Playeritemeffect : MonoBehaviour {

	player player;
	public remind1 rem;

	public bool HasKeyOne;
	public bool HasCrowbar;
	public GameObject body;

	public bool card101;
	public bool card302;

	public bool carkey;
	public bool HasOil;

	public GameObject get;

	public AudioClip discopen;
	public AudioSource music1;
	public AudioSource music2;
	GameObject disc1;
	GameObject disc2;
	public deskdrawer musicbox;
	public deskdrawer musicbox2;
	public bool twotime;
	public bool onetime;
	public bool disc;
	public GameObject musicpoint;
	public GameObject musicpoint2;
	bool iPressed; // an I press, read in Update and seen by one physics step's triggers
	/// <summary>
	/// Collects GetKeyDown(I) across rendered frames so a press between physics steps is not lost;
	/// FixedUpdate moves it into iPressed.
	/// </summary>
	bool iQueued;

	void Start () {
		// GameObject.Find does not return inactive objects, so both discs are looked up here
		// before they are hidden.
		disc1 = GameObject.Find("disc");
		disc2 = GameObject.Find("disc2");
		player = GameObject.Find("player").GetComponent<player>();
		disc1.SetActive(false);
		disc2.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		iQueued |= Input.GetKeyDown(KeyCode.I);
		destroysome();
	}
	void FixedUpdate () {
		// FixedUpdate runs before that step's trigger callbacks, so iPressed is true for one
		// physics step after a press; further steps in the same frame see false.
		iPressed = iQueued;
		iQueued = false;
	}
	
	void OnTriggerStay(Collider other) {
		if (other.name == "key1(Clone)"){
			if(Input.GetKey(KeyCode.I) || player.I_B){
				rem.itactive = false;
				Instantiate(get , transform.position , Quaternion.identity);

				HasKeyOne = true;
				Destroy(other.gameObject);
			}

		}
		if (other.name == "disc3(Clone)"){
			if(Input.GetKey(KeyCode.I) || player.I_B){
				rem.itactive = false;
				Instantiate(get , transform.position , Quaternion.identity);
				
				disc = true;
				Destroy(other.gameObject);
				player.I_B = false;
			}
			
		}
		if(other.name == "crowbar"){
			if(Input.GetKey(KeyCode.I) || player.I_B){
				rem.itactive = false;
				Instantiate(get , transform.position , Quaternion.identity);
				
				HasCrowbar = true;
				Destroy(other.gameObject);
			}
			
		}
		if(other.name == "musicbox" && disc){
			if(iPressed || player.I_B){
				rem.itactive = false;
				// Inserting the disc turns both boxes off and reveals both discs, so neither plays
				// until a box is toggled on again.
				musicbox.button = false;
				musicbox2.button = false;
				disc1.SetActive(true);
				disc2.SetActive(true);
				AudioSource.PlayClipAtPoint(discopen, transform.position);
				player.I_B = false;
			}
		}
		// This block runs on every OnTriggerStay call whatever other is, so music starts or stops
		// only while some trigger contact persists.
		if (musicbox.button && disc && !onetime && disc1.activeSelf){
			// Switching box two off makes a later call's else branch destroy a playing music2
			// clone.
			musicbox2.button = false;
			// onetime marks music1 as playing so only one clone is made; turning musicbox off
			// destroys the clone found by name and clears onetime.
			onetime = true;
			Instantiate(music1,musicpoint.transform.position , Quaternion.identity);
		}else if(!musicbox.button && onetime){
			Destroy(GameObject.Find("music1(Clone)"));
			onetime = false;
		}
		if(other.name == "musicbox2" && disc){
			if(iPressed || player.I_B){
				rem.itactive = false;
				musicbox.button = false;
				musicbox2.button = false;
				disc1.SetActive(true);
				disc2.SetActive(true);
				AudioSource.PlayClipAtPoint(discopen, transform.position);
				player.I_B = false;
			}
		}
		// Mirror of the music1 block for box two; it switches box one off, so only one track plays
		// at a time.
		if (musicbox2.button && disc && !twotime && disc2.activeSelf){
			musicbox.button = false;
			twotime = true;
			Instantiate(music2,musicpoint2.transform.position , Quaternion.identity);
		}else if (!musicbox2.button && twotime){
			twotime = false;
			Destroy(GameObject.Find("music2(Clone)"));
		}

		if(other.name == "card101"){
			if(iPressed || player.I_B){
				rem.itactive = false;
				Instantiate(get , transform.position , Quaternion.identity);
				card101 = true;
				Destroy(other.gameObject);
			}
				}
		if(other.name == "card302"){
			if(iPressed || player.I_B){
				rem.itactive = false;
				Instantiate(get , transform.position , Quaternion.identity);

				Destroy(other.gameObject);
				card302 = true;
				

			}
		}
		if(other.name == "carkey"){
			if(iPressed || player.I_B){
				rem.itactive = false;
				Instantiate(get , transform.position , Quaternion.identity);

				Destroy(other.gameObject);
				carkey = true;

			}
		}
		if(other.name == "oil"){
			if(iPressed || player.I_B){
				rem.itactive = false;
				Instantiate(get , transform.position , Quaternion.identity);

				Destroy(other.gameObject);
				HasOil = true;
				
			}
		}
	}

	/// <summary>
	/// Runs every frame: for each item flag already set, any object still in the scene under that
	/// item's name is destroyed, looked up twice by name.
	/// </summary>
	void destroysome(){

		if (HasKeyOne){
						if (GameObject.Find("key1(Clone)") != null){
								Destroy(GameObject.Find("key1(Clone)"));
						}
				}
		if (disc){
			if (GameObject.Find("disc3(Clone)") != null){
				Destroy(GameObject.Find("disc3(Clone)"));
			}
		}
		if (card101){
			if (GameObject.Find("card101") != null){
				Destroy(GameObject.Find("card101"));
			}
		}
		if (card302){
			if (GameObject.Find("card302") != null){
				Destroy(GameObject.Find("card302"));
			}
		}
		if (HasOil){
			if (GameObject.Find("oil") != null){
				Destroy(GameObject.Find("oil"));
			}
		}
		if (carkey){
			if (GameObject.Find("carkey") != null){
				Destroy(GameObject.Find("carkey"));
			}
		}
		if (HasCrowbar){
			if (GameObject.Find("crowbar") != null){
				Destroy(GameObject.Find("crowbar"));
			}
		}
	}
}
