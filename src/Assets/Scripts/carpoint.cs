/*
 * Spawns CarPrefab at this point on Start and again whenever accumulated time passes a random
 * interval.
 */
using UnityEngine;

public class carpoint : MonoBehaviour {
	
	
	public GameObject CarPrefab;
	public int RandomInterval;
	public float time;
	





	// Use this for initialization
	void Start () {
		Instantiate(CarPrefab, transform.position, Quaternion.identity);
		Random.InitState(System.Guid.NewGuid().GetHashCode());
		// Integer Random.Range excludes the maximum, so the first gap is 2 or 3 seconds.
		RandomInterval = Random.Range(2, 4);
		
		
		
	}
	
	// Update is called once per frame
	void Update () {




		time += Time.deltaTime;

		if (time > RandomInterval){
			// Later gaps are 3 to 6 seconds; time resets to 0 on each spawn.
			RandomInterval = Random.Range(3, 7);
			time = 0;
			Instantiate(CarPrefab, transform.position, Quaternion.identity);


		}

	}
}
