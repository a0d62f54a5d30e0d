using UnityEngine;

/// <summary>
/// Each ChooseClothes call shows or hides this object's renderer.
/// </summary>
public class ClothesFour : MonoBehaviour {

	private Renderer re;
	// Use this for initialization
	void Start () {
		re = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Start must run before this call, because Start caches the renderer.
	/// </summary>
	public void ChooseClothes(bool cfour){
		re.enabled = cfour;
	}
}
