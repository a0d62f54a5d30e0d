/*
 * Times a three-picture sequence from PictureOne to PictureTwo to PictureOne plus PictureThree,
 * using thresholds point, point2 and point3 on time.
 */
using UnityEngine;

public class scearpic : MonoBehaviour {

	public GameObject PictureOne;
	public GameObject PictureTwo;
	public GameObject PictureThree;
	public float time;
	public float point;
	public float point2;
	public float point3;
	public bool onetime = true;
	void Start () {
		PictureTwo.SetActive (false);
		PictureThree.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
		if(PictureOne.active && onetime){
			time = Time.deltaTime+time;
		}

		if (time > point){
			// Once time passes point, time gains deltaTime twice per frame while onetime holds and
			// once afterwards, so past point3 it resets to 0 and stops advancing.
			time = time+Time.deltaTime;
			PictureOne.SetActive(false);
			PictureTwo.SetActive(true);
		}
		
		if (time > point2){
			PictureOne.SetActive(true);
			PictureTwo.SetActive(false);
			PictureThree.SetActive(true);
			onetime = false;
		}

		if (time > point3){
			PictureThree.SetActive(false);
			time = 0;
		}
	}
}
