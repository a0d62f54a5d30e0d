/*
 * On scene start, reads the saved language setting and destroys scene objects for items the player
 * already holds, using the flags on Playeritemeffect and fuzhoupick.
 */
using UnityEngine;

public class dontdestroy : MonoBehaviour {

	public Playeritemeffect player;
	public fuzhoupick player2;
	public int language;

	void Start(){
				
				// PlayerPrefs.GetInt returns 0 when no language has been saved.
				language = PlayerPrefs.GetInt("language");

				if (player.card101){
						if (GameObject.Find("card101") != null){
								Destroy(GameObject.Find("card101"));
						}
				}
				if (player.card302){
						if (GameObject.Find("card302") != null){
								Destroy(GameObject.Find("card302"));
						}
				}
				if (player.carkey){
						if (GameObject.Find("carkey") != null){
								Destroy(GameObject.Find("carkey"));
						}
				}
				if (player.HasCrowbar){
						if (GameObject.Find("crowbar") != null){
								Destroy(GameObject.Find("crowbar"));
						}
				}
				// leling is removed when fuzhoupick's fuzhoutrue is set.
				if (player2.fuzhoutrue){
						if (GameObject.Find("leling") != null){
								Destroy(GameObject.Find("leling"));
						}
				}
	}
	// Update is called once per frame
	void Update () {

	}
	
}
